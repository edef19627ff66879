/*
 * A FlowLayoutPanel with double buffering turned on after an empty designer setup; painting and
 * disposal are left to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace PTViewer.Custom
{
    /// <summary>  
    /// ダブルバッファリング対応FlowLayoutPanel  
    /// </summary> 
    public class Custom_FlowLayoutPanel : FlowLayoutPanel
    {
        private IContainer components;

        public Custom_FlowLayoutPanel()
        {
            InitializeComponent();
            // DoubleBuffered is protected on Control, so only a subclass can set it; it paints the
            // panel off-screen to reduce flicker.
            this.DoubleBuffered = true;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
