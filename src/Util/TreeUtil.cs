/*
 * Builds the hierarchy TreeView from nested HierarchyInfoData and later changes node images to
 * show read state. CreateTree sets a 12-image list, adds the root, and passes each child level to
 * the recursive AddTreeNode. AddTreeNode keys every node by its path parts joined with tabs, so
 * SearchTreeNode can find it with Nodes.Find. The two UpdateAlreadyReadTreeView overloads, one for
 * photo records and one for Eizen folder records, walk the same hierarchy bottom-up. A node with
 * no unread records at or below it gets image 10; a node whose own records are all read but that
 * has unread data below gets image 11.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PTViewer.Class;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;
using PTViewer.Properties;

namespace PTViewer.Util
{
    public class TreeUtil
    {
        /// <summary>
        /// ツリー作成
        /// </summary>
        /// <param name="tv"></param>
        public static void CreateTree(Constants.HierarchyInfoData HInfoData, TreeView tv, Constants.TREE_MODE mode, Constants.TREE_NODE_FORMAT_MODE countMode, bool zeroHide, string EizenRootName = "")
        {
            try
            {
                //ツリーに表示するイメージリストを作成
                ImageList imgList = new ImageList();
                // The order of this list fixes the image indexes the rest of the code relies on.
                // Indexes 0 to 4 are per level and 5 to 9 are their selected forms (level + 5).
                // Indexes 10 and 11 are the read-state marks used by NodeAlreadyRead and
                // NodeAlreadyReadOff, and they also drive FileUtil's CSV prefix.
                imgList.ColorDepth = ColorDepth.Depth32Bit;
                imgList.ImageSize = new System.Drawing.Size(24, 24);

                imgList.Images.Add(Resources.Node_Root);           //0 VIEW
                imgList.Images.Add(Resources.Node_Work);           //1
                imgList.Images.Add(Resources.Node_Type);           //2
                imgList.Images.Add(Resources.Node_Sub);       //3
                imgList.Images.Add(Resources.Node_Reserve);        //4
                imgList.Images.Add(Resources.Node_Root);           //5
                imgList.Images.Add(Resources.Node_Work_Select);    //6
                imgList.Images.Add(Resources.Node_Type_Select);    //7
                imgList.Images.Add(Resources.Node_Sub_Select);     //8
                imgList.Images.Add(Resources.Node_Reserve_Select); //9
                imgList.Images.Add(Resources.NodeAlreadyRead_On);  //10
                imgList.Images.Add(Resources.NodeAlreadyRead_Off);  //11
                // The list of the tree's previous build is released when it is replaced.
                tv.ImageList?.Dispose();
                tv.ImageList = imgList;

                //一番上のノードを作成
                string rootNodeText = CreateNodeText(mode, countMode, HInfoData);
                // The root's key is EizenRootName, while child nodes are keyed by tab-joined
                // paths. Images 0 and 1 given here are replaced by level-based indexes just below.
                TreeNode tnOrg = tv.Nodes.Add(EizenRootName, rootNodeText, 0, 1);

                switch (mode)
                {
                    case Constants.TREE_MODE.NORMAL:
                    default:
                        // Tag holds "total,directlyBelow" as text, for example "12,3".
                        // REPRESENTATIVE mode uses the representative counts, and any other mode
                        // falls to NORMAL through default.
                        tnOrg.Tag = HInfoData.total.ToString() + "," + HInfoData.directlyBelow.ToString();
                        break;
                    case Constants.TREE_MODE.REPRESENTATIVE:
                        tnOrg.Tag = HInfoData.representativeTotal.ToString() + "," + HInfoData.representativeDirectlyBelow.ToString();
                        break;
                }

                // The root is at level 0, so it shows image 0, or image 5 when selected.
                tnOrg.ImageIndex = tnOrg.Level;
                tnOrg.SelectedImageIndex = tnOrg.Level + 5;

                // tnNext is a shared slot that AddTreeNode overwrites with each node it adds. Its
                // initial empty node is never put in the tree.
                TreeNode tnNext = new TreeNode();

                //再起コール用デリゲート作成
                Action<TreeNode, Constants.HierarchyInfoData, Constants.TREE_MODE, Constants.TREE_NODE_FORMAT_MODE, bool> addTreeNode = null;

                //メソッドを再起呼び出しするラムダを宣言
                addTreeNode = (tn, hd, m, cm, zh) =>
                {
                    //再起呼び出し
                    AddTreeNode(ref tnNext, tn, hd, m, cm, zh);
                };

                // 下位階層が存在するかをチェック
                HInfoData.lowHierarchy.ForEach(i =>
                {
                    // 再起呼び出し
                    addTreeNode(tnOrg, i, mode, countMode, zeroHide);

                });

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// ツリーノード追記
        /// </summary>
        ///<param name="tnNext">新しくtreenode作って渡す</param>
        /// <param name="tn">追記先ノード</param>
        /// <param name="hd">追記するノード情報</param>
        private static void AddTreeNode(ref TreeNode tnNext, TreeNode tn, Constants.HierarchyInfoData hd, Constants.TREE_MODE mode, Constants.TREE_NODE_FORMAT_MODE countMode, bool zeroHide)
        {
            // With zeroHide set, a node whose count for the current mode is 0 is skipped together
            // with its whole subtree, because the return happens before its children are visited.
            try
            {
                //ノードを追記し追記したノードを返す
                //表示数モード　かつ　数が0の場合は作成しない
                if (mode == Constants.TREE_MODE.NORMAL && zeroHide && hd.total == 0)
                {
                    return;
                }

                if (mode == Constants.TREE_MODE.REPRESENTATIVE && zeroHide && hd.representativeTotal == 0)
                {
                    return;
                }

                // The key set below joins hd.path with a tab; for example, path {"A","B"} becomes
                // "A\tB". SearchTreeNode and the CSV export build and split keys the same way, so
                // the separator must stay a tab.
                string strTreeNodeText = CreateNodeText(mode, countMode, hd);

                //tree構造から一意であるように考えたパス用の定義
                string nodePath = String.Join(@"	", hd.path);
                // ノードを作成し、ノード情報を格納
                tnNext = tn.Nodes.Add(nodePath, strTreeNodeText, 0, 1);

                //一番下の階層はマーク違いを表示
                if (tnNext.Level <= 4)
                {
                    // Levels 1 to 4 each get their own image, and the selected image is that index
                    // + 5. Every deeper node shares images 4 and 9, so a level-6 node shows image
                    // 4.
                    tnNext.ImageIndex = tnNext.Level;
                    tnNext.SelectedImageIndex = tnNext.Level + 5;
                }
                else
                {
                    tnNext.ImageIndex = 4;
                    tnNext.SelectedImageIndex = 9;
                }

                switch (mode)
                {
                    case Constants.TREE_MODE.NORMAL:
                    default:
                        // Uses the same "total,directlyBelow" Tag format as the root, taking the
                        // representative counts in REPRESENTATIVE mode.
                        tnNext.Tag = hd.total.ToString() + "," + hd.directlyBelow.ToString();
                        break;
                    case Constants.TREE_MODE.REPRESENTATIVE:
                        tnNext.Tag = hd.representativeTotal.ToString() + "," + hd.representativeDirectlyBelow.ToString();
                        break;
                }

                // Children are attached under tnNextSub, the node this call just added; tnBefore
                // receives each child call's out value. The recursion is as deep as the hierarchy.
                TreeNode tnNextSub = tnNext;
                TreeNode tnBefore = new TreeNode();

                //再起コール用デリゲート作成
                Action<TreeNode, Constants.HierarchyInfoData, Constants.TREE_MODE, Constants.TREE_NODE_FORMAT_MODE, bool> addTreeNode = null;

                //メソッドを再起呼び出しするラムダを宣言
                addTreeNode = (tnParent, hdLow, m, cm, zh) =>
                {
                    //再起呼び出し
                    AddTreeNode(ref tnBefore, tnNextSub, hdLow, m, cm,zh);
                };

                //下位階層が存在しているかをチェック
                hd.lowHierarchy.ForEach(i =>
                {
                    //再起呼び出し
                    addTreeNode(tnNextSub, i, mode, countMode, zeroHide);
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Picks one of four format constants by countMode and fills it with the hierarchy name
        /// plus the counts for the current tree mode. NONE shows only the name, and any unlisted
        /// countMode uses ALL; for example, ALL in NORMAL mode passes the name, total and
        /// directlyBelow.
        /// </summary>
        private static string CreateNodeText(Constants.TREE_MODE mode, Constants.TREE_NODE_FORMAT_MODE countMode, Constants.HierarchyInfoData hd)
        {
            string strTreeNodeText = "";

            switch (countMode)
            {
                case Constants.TREE_NODE_FORMAT_MODE.NONE:
                    strTreeNodeText = string.Format(Constants.TREE_NODE_TEXT_FORMAT_NONE, hd.hierarchyName);
                    break;
                case Constants.TREE_NODE_FORMAT_MODE.TOTAL:
                    switch (mode)
                    {
                        case Constants.TREE_MODE.NORMAL:
                        default:
                            strTreeNodeText = string.Format(Constants.TREE_NODE_TEXT_FORMAT_TOTAL, hd.hierarchyName, hd.total);
                            break;
                        case Constants.TREE_MODE.REPRESENTATIVE:
                            strTreeNodeText = string.Format(Constants.TREE_NODE_TEXT_FORMAT_TOTAL, hd.hierarchyName, hd.representativeTotal);
                            break;
                    }
                    break;
                case Constants.TREE_NODE_FORMAT_MODE.DIRECTLY_BELOW:
                    switch (mode)
                    {
                        case Constants.TREE_MODE.NORMAL:
                        default:
                            strTreeNodeText = string.Format(Constants.TREE_NODE_TEXT_FORMAT_DIRECTLY_BELOW, hd.hierarchyName, hd.directlyBelow);
                            break;
                        case Constants.TREE_MODE.REPRESENTATIVE:
                            strTreeNodeText = string.Format(Constants.TREE_NODE_TEXT_FORMAT_DIRECTLY_BELOW, hd.hierarchyName, hd.representativeDirectlyBelow);
                            break;
                    }
                    break;
                case Constants.TREE_NODE_FORMAT_MODE.ALL:
                default:
                    switch (mode)
                    {
                        case Constants.TREE_MODE.NORMAL:
                        default:
                            strTreeNodeText = string.Format(Constants.TREE_NODE_TEXT_FORMAT_ALL, hd.hierarchyName, hd.total, hd.directlyBelow);
                            break;
                        case Constants.TREE_MODE.REPRESENTATIVE:
                            strTreeNodeText = string.Format(Constants.TREE_NODE_TEXT_FORMAT_ALL, hd.hierarchyName, hd.representativeTotal, hd.representativeDirectlyBelow);
                            break;
                    }
                    break;
            }

            return strTreeNodeText;
        }

        /// <summary>
        /// ツリーの以下階層で未読データが存在するかを判定
        /// </summary>
        /// <param name="tv">対象のツリー</param>
        /// <param name="data">計算対象データ</param>
        /// <param name="pData">検査対象DBデータ(ヘッダー情報)</param>
        public static bool UpdateAlreadyReadTreeView(TreeView tv, Constants.HierarchyInfoData data, PhotodataDao pData)
        {
            // blnResult stays true only while every child subtree reports that it is all read.
            // Once a child reports false, the remaining children are still visited so their nodes
            // get marked, but the result stays false.
            bool blnResult = true;

            if (data.lowHierarchy.Count > 0)
            {
                //下位階層の判定(再帰呼び出し)
                foreach (var ld in data.lowHierarchy)
                {
                    if (blnResult)
                        blnResult = UpdateAlreadyReadTreeView(tv, ld, pData);
                    else
                        UpdateAlreadyReadTreeView(tv, ld, pData);
                }

                // When all descendants are read, the node's own records decide: the node gets
                // image 10 if none of them is unread; otherwise the result becomes false.
                if (blnResult)
                {
                    //自分の以下ノードにも未読ノードがなければ、自分のノードを検査。未読データがあれば、黄色くする。
                    blnResult = SearchAlreadyRead(tv, pData, data.path);
                }
                else
                {
                    //配列の最後3件の要素を除いた件数を検索する。
                    string[] path = data.path;
                    string[] nodeReserve = null;

                    // The first three path parts are work type, type and subdivision, and the rest
                    // form the reserve list. For example, {"W","T","S","R1"} gives the reserve
                    // list {"R1"}, and {"W","T"} is padded to {"W","T",null}. The resize assigns a
                    // new array to the local variable, so data.path is left unchanged.
                    if (path.Count() > 3)
                    {
                        //配列の値を保存
                        Array.Resize(ref path, path.Count());
                        Array.Resize(ref nodeReserve, path.Count() - 3);
                        Array.Copy(path, 3, nodeReserve, 0, path.Count() - 3);
                    }
                    else
                    {
                        Array.Resize(ref path, 3);
                    }

                    // An empty first part means no work type, so it is matched against null.
                    string nodeWorkType = (path[0] == "") ? null : path[0];
                    string nodeType = path[1];
                    string nodeSubdivision = path[2];

                    // Unlike SearchAlreadyRead, this query ignores AlreadyRead, so it only asks
                    // whether the node has any records of its own.
                    IEnumerable<PictureInfomationDao> q =
                    from i in pData.PictureInfomation
                    where i.ShootingTypeClassification.WorkType == nodeWorkType && i.ShootingTypeClassification.Type == nodeType && i.ShootingTypeClassification.Subdivision == nodeSubdivision
                    select i;

                    // A path of three parts or fewer matches only records without a reserve list;
                    // a longer path needs the reserve list to equal the remaining parts in order.
                    // When records match, the node is checked again with image 11 as the mark, and
                    // that check's result is discarded so the false from below is what gets
                    // returned.
                    if (nodeReserve == null)
                    {
                        q = q.Where(i => (i.ShootingTypeClassification.ClassificationReserve == null));
                    }
                    else
                    {
                        q = q.Where(i => (i.ShootingTypeClassification.ClassificationReserve != null && i.ShootingTypeClassification.ClassificationReserve.SequenceEqual(nodeReserve)));
                    }

                    //自分より下位階層で未読データが1件以上ある場合は、
                    if (q.Count() > 0)
                    {
                        //自分のノードを未読状態
                        SearchAlreadyRead(tv, pData, data.path, true);
                    }
                }

            }
            else
            {
                //自分の下位階層がなければ階層を探索。戻り値をセットし、戻り値を返却
                blnResult = SearchAlreadyRead(tv, pData, data.path);
            }

            // Returns true when neither the node nor anything under it has unread records, and the
            // parent's loop uses this to decide whether to check its own records.
            return blnResult;

        }

        public static bool UpdateAlreadyReadTreeView(TreeView tv, Constants.HierarchyInfoData data, EizenDataDao pData, string baseDir)
        {
            // Follows the same bottom-up walk as the photo overload. Here a record belongs to a
            // node when its DirPath equals baseDir followed by the path parts joined with the
            // platform separator; for example, baseDir "C:\base\" and path {"a","b"} match
            // "C:\base\a\b".
            bool blnResult = true;

            if (data.lowHierarchy.Count > 0)
            {
                //下位階層の判定(再帰呼び出し)
                foreach (var ld in data.lowHierarchy)
                {
                    if (blnResult)
                        blnResult = UpdateAlreadyReadTreeView(tv, ld, pData, baseDir);
                    else
                        UpdateAlreadyReadTreeView(tv, ld, pData, baseDir);
                }

                if (blnResult)
                {
                    //自分の以下ノードにも未読ノードがなければ、自分のノードを検査。未読データがあれば、黄色くする。
                    blnResult = SearchAlreadyRead(tv, pData, data.path, baseDir);
                }
                else
                {
                    //自分より下位階層で未読データが1件以上ある場合は、
                    string nodeReserve = String.Join(System.IO.Path.DirectorySeparatorChar.ToString(), data.path);

                    // Records without a SerialNumber are not counted, so a folder holding only
                    // such records is not re-marked.
                    if (pData.EizenPhotoInfomation.Where(i => i.DirPath != null && i.DirPath == baseDir + nodeReserve && i.SerialNumber != null).Count() > 0)
                    {
                        //自分のノードを未読状態
                        SearchAlreadyRead(tv, pData, data.path, baseDir, true);
                    }
                }

            }
            else
            {
                //自分の下位階層がなければ階層を探索。戻り値をセットし、戻り値を返却
                blnResult = SearchAlreadyRead(tv, pData, data.path, baseDir);
            }

            return blnResult;

        }

        /// <summary>
        /// ツリーを探索し、ノードカラーを変更
        /// </summary>
        /// <param name="tv">対象ツリー</param>
        /// <param name="pData">検査対象DBデータ(ヘッダー情報)</param>
        /// <param name="path">検査対象ノードパス</param>
        /// <param name="lowerHierarchyUnRead">下位階層に未読があるかどうか</param>
        /// <returns>自分にデータがあったかどうかを返却 データが0件:true</returns>
        private static bool SearchAlreadyRead(TreeView tv, PhotodataDao pData, string[] path, bool lowerHierarchyUnRead = false)
        {
            // Returns true and marks the node when none of the node's records is unread, including
            // when the node has no records at all. When an unread record exists, it returns false
            // and leaves the node's image unchanged.
            bool rtnValAlreadyRead = false;

            //配列の最後3件の要素を除いた件数を検索する。
            string[] pathWork = path;
            string[] nodeReserve = null;

            // Splits the path the same way as UpdateAlreadyReadTreeView, padding short paths to
            // three parts with null.
            if (pathWork.Count() > 3)
            {
                //配列の値を保存
                Array.Resize(ref pathWork, pathWork.Count());
                Array.Resize(ref nodeReserve, pathWork.Count() - 3);
                Array.Copy(pathWork, 3, nodeReserve, 0, pathWork.Count() - 3);
            }
            else
            {
                Array.Resize(ref pathWork, 3);
            }

            string nodeWorkType = (pathWork[0] == "") ? null : pathWork[0];
            string nodeType = pathWork[1];
            string nodeSubdivision = pathWork[2];

            IEnumerable<PictureInfomationDao> q =
                from i in pData.PictureInfomation
                where i.ShootingTypeClassification.WorkType == nodeWorkType && i.ShootingTypeClassification.Type == nodeType && i.ShootingTypeClassification.Subdivision == nodeSubdivision && i.AlreadyRead == false
                select i;

            // This matches reserve lists exactly as the caller's record query does, so both see
            // the same set of records for a node.
            if (nodeReserve == null)
            {
                q = q.Where(i => (i.ShootingTypeClassification.ClassificationReserve == null));
            }
            else
            {
                q = q.Where(i => (i.ShootingTypeClassification.ClassificationReserve != null && i.ShootingTypeClassification.ClassificationReserve.SequenceEqual(nodeReserve)));
            }

            if (q.Count() > 0)
            {
                //未読データが1件以上あるので、
                rtnValAlreadyRead = false;
            }
            else
            {
                //既読データしかないので、ノードの色を変える
                rtnValAlreadyRead = true;
                // lowerHierarchyUnRead chooses image 11 instead of 10 for a node whose own records
                // are read but whose subtree is not.
                if (lowerHierarchyUnRead)
                {
                    NodeAlreadyReadOff(tv, path);
                }
                else
                {
                    NodeAlreadyRead(tv, path);
                }
            }

            return rtnValAlreadyRead;
        }

        /// <summary>
        /// ツリーを探索し、ノードカラーを変更
        /// </summary>
        /// <param name="tv">対象ツリー</param>
        /// <param name="pData">検査対象DBデータ(ヘッダー情報)</param>
        /// <param name="path">検査対象ノードパス</param>
        /// <param name="lowerHierarchyUnRead">下位階層に未読があるかどうか</param>
        /// <returns>自分にデータがあったかどうかを返却 データが0件:true</returns>
        private static bool SearchAlreadyRead(TreeView tv, EizenDataDao pData, string[] path, string baseDir, bool lowerHierarchyUnRead = false)
        {
            bool rtnValAlreadyRead = false;

            string nodeReserve = String.Join(System.IO.Path.DirectorySeparatorChar.ToString(), path);
            // Matching is exact string equality, so a trailing separator or different letter case
            // in DirPath keeps the record from matching.
            if (pData.EizenPhotoInfomation.Where(i => i.DirPath != null && i.DirPath == baseDir + nodeReserve && i.AlreadyRead == false && i.SerialNumber != null).Count() > 0)
            {
                //未読データが1件以上あるので、
                rtnValAlreadyRead = false;
            }
            else
            {
                //既読データしかないので、ノードの色を変える
                rtnValAlreadyRead = true;
                if (lowerHierarchyUnRead)
                {
                    NodeAlreadyReadOff(tv, path);
                }
                else
                {
                    NodeAlreadyRead(tv, path);
                }
            }

            return rtnValAlreadyRead;
        }

        /// <summary>
        /// 検索対象のノードの色を黄色くする
        /// </summary>
        /// <param name="tv">対象ツリー</param>
        /// <param name="path">ノードパス</param>
        private static void NodeAlreadyRead(TreeView tv, string[] path)
        {
            // A path with no matching key leaves the tree unchanged. Both the normal and the
            // selected image are set to 10, so the mark still shows when the node is selected.
            TreeNode tn;

            // ツリーを巡回してノードを抽出
            if (SearchTreeNode(out tn, tv, path))
            {
                tn.ImageIndex = 10;
                tn.SelectedImageIndex = 10;
            }
        }

        /// <summary>
        /// 検索対象のノードの色を 通常状態に戻す
        /// </summary>
        /// <param name="tv">対象ツリー</param>
        /// <param name="path">ノードパス</param>
        private static void NodeAlreadyReadOff(TreeView tv, string[] path)
        {
            // Sets image 11 for both states, which overwrites an earlier 10 or level image on the
            // same node.
            TreeNode tn;

            // ツリーを巡回してノードを抽出
            if (SearchTreeNode(out tn, tv, path))
            {
                tn.ImageIndex = 11;
                tn.SelectedImageIndex = 11;
            }
        }

            /// <summary>
            /// ツリーノードを検索
            /// </summary>
            /// <param name="getNode"></param>
            /// <param name="tv"></param>
            /// <param name="path"></param>
            /// <returns></returns>
            public static bool SearchTreeNode(out TreeNode getNode, TreeView tv, string[] path = null)
        {
            // getNode defaults to the first top-level node, so it holds the root even when the
            // search fails or path is null; callers must check the return value. Indexing an empty
            // tree throws.
            bool found = false;
            //一番上のノードを取得
            getNode = tv.Nodes[0];

            if (path != null)
            {
                // Find searches every level by key and the first match is used. Keys are
                // tab-joined paths, so if two nodes share a path, the earlier one is returned.
                string nodePath = String.Join(@"	", path);

                //pathは重複がないので1件抽出のファインドを利用する
                TreeNode[] selectNode = tv.Nodes.Find(nodePath, true);

                //データがあるかどうか
                if (selectNode != null && selectNode.Any())
                {
                    //itemデータが返却される
                    getNode = selectNode[0];

                    //データあり
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// 選択されたノードを転記矢印先へ出力
        /// </summary>
        public static TreeNode GetDeepestPartNode(TreeNode tn)
        {
            // Follows the last child at each level down to a node with no children; a node without
            // children returns itself.
            if (tn.Nodes.Count > 0)
            {
                tn = GetDeepestPartNode(tn.Nodes[tn.Nodes.Count - 1]);
            }

            return tn;
        }

        /// <summary>
        /// 選択されたノードを転記矢印先へ出力
        /// </summary>
        public static TreeNode GetParentNextNode(TreeNode tn)
        {
            // NextVisibleNode skips the children of collapsed nodes and returns null after the
            // last visible node.
            return tn.NextVisibleNode;
        }
    }
}
