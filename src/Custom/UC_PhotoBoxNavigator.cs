/*
 * Turns clicks on the six navigation buttons into six public events, so a parent can respond to
 * navigation without touching the buttons. Each click handler passes its own event's current
 * delegate to OnClickPanel. OnClickPanel invokes that delegate with this control as sender and
 * empty EventArgs, or does nothing when no one has subscribed.
 */
using System;
using System.Windows.Forms;

namespace PTViewer.Custom {
    public partial class UC_PhotoBoxNavigator : UserControl {
        public UC_PhotoBoxNavigator() {
            InitializeComponent();
        }

        // クリックイベント[パネル]用の定義（（１））
        public event EventHandler BoxUpClickPanelEvent;
        public event EventHandler FirstClickPanelEvent;
        public event EventHandler UpClickPanelEvent;
        public event EventHandler DownClickPanelEvent;
        public event EventHandler LastClickPanelEvent;
        public event EventHandler BoxDownClickPanelEvent;

        // パネル用のコントロールイベントを発生させる
        //          （コントロールで用意したイベントを発生させる）
        // プロトコールはobject senderとEventArgs eを引数にもつvoidが基本になるため
        // 無引数であれば引数に入れるときと全く同じになる
        protected virtual void OnClickPanel(EventHandler handl) {
            EventArgs e = new EventArgs();

            // コントロール側でイベントを用意する場合は以下のコードを記述する
            if (handl != null) {
                handl(this, e); // イベント発生！
            }
        }

        /* コントロール用のイベントを用意する　より */
        // パネル内の任意ボタンクリックイベントにて、OnClickPanelを呼び出す
        // （イベントの発生） - 呼び出しイベント（handl）を渡す
        private void BtnBoxUp_Click(object sender, EventArgs e) {
            this.OnClickPanel(this.BoxUpClickPanelEvent);
        }

        private void BtnFirst_Click(object sender, EventArgs e) {
            this.OnClickPanel(this.FirstClickPanelEvent);
        }

        /// <summary>
        /// The Prev button raises UpClickPanelEvent and the Next button raises DownClickPanelEvent,
        /// so subscribers must use those names.
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e) {
            this.OnClickPanel(this.UpClickPanelEvent);
        }

        private void BtnNext_Click(object sender, EventArgs e) {
            this.OnClickPanel(this.DownClickPanelEvent);
        }

        private void BtnLast_Click(object sender, EventArgs e) {
            this.OnClickPanel(this.LastClickPanelEvent);
        }

        private void BtnBoxDown_Click(object sender, EventArgs e) {
            this.OnClickPanel(this.BoxDownClickPanelEvent);
        }
    }
}
