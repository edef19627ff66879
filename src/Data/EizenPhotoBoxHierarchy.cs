/*
 * Builds a folder tree with photo counts from the photo records of an EizenDataDao, and picks the
 * photo list for a chosen folder. AnalysisHierarchy cuts each record's DirPath after BaseDir and
 * splits it on the directory separator. It hands the segments to
 * AnalysisHierarchyReserveParent_New, which walks the tree by full-path prefix and adds new nodes
 * through InsertReserve; the finished root is stored in HInfoData. ChkSearchText is the substring
 * match shared by the tree counts, CreatePhotoListData and SearchResultCount. AnalysisHierarchy
 * and CreatePhotoListData both build their path tests from BaseDir, so its value shapes every tree
 * and list.
 */
using PTViewer.Class;
using PTViewer.Data.Eizen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PTViewer.Data
{
    public class EizenPhotoBoxHierarchy
    {
        /// <summary>
        /// 基準となるパス
        /// </summary>
        public string BaseDir;

        /// <summary>
        /// Constants.HierarchyInfoData is a struct (it is filled field by field without new), so a
        /// node read from a list is a copy. Count changes are therefore written back with list[i] =
        /// child. lowHierarchy is a List shared by every copy, so children added through a copy do
        /// appear in the tree.
        /// </summary>
        public Constants.HierarchyInfoData HInfoData;

        /// <summary>
        /// フォルダ構成通りにフォルダ情報を作る
        /// </summary>
        /// <param name="constName">選択したフォルダまでのパス</param>
        /// <param name="eizenData"></param>
        public void AnalysisHierarchy(string constName, EizenDataDao eizenData, string searchText)
        {
           
            try
            {
                
                //一番上の階層のデータ作成
                Constants.HierarchyInfoData hierData1 = InitHierarchyInfoData();
                // The root gets its own list here, and InsertReserve gives each new node one, so
                // every node reached by the walk has a non-null lowHierarchy to loop over and add
                // to.
                hierData1.lowHierarchy = new List<Constants.HierarchyInfoData>();
                // constName is only a start value; a record whose remainder holds no separator
                // overwrites the root name further down.
                hierData1.hierarchyName = constName;
                //テキストボックスで読み込んだデータ
                int convNum = 1;
                //Eizenデータのフォルダ情報解析
               
                foreach (EizenPhotoInfomationDao pInfo in eizenData.EizenPhotoInfomation)
                {
                    // convNum is what this record adds to the counts: 1, or 0 when it has no
                    // SerialNumber or does not match searchText. The record is still placed in the
                    // tree with 0, so its folder appears even when none of its photos are counted.
                    convNum = 1;
                    //ファイル名が記載されていない場合は処理を行わない
                    if (string.IsNullOrEmpty(pInfo.SerialNumber))
                    {
                        convNum = 0;
                    }

                    if (!string.IsNullOrEmpty(searchText) && convNum == 1)
                    {

                        convNum = ChkSearchText(pInfo, searchText) ? 1 : 0;
                    }

                    // Only the part after the first occurrence of BaseDir is kept; when BaseDir
                    // does not occur, the whole DirPath is used. Example: BaseDir C:\P and DirPath
                    // C:\P\a\b give \a\b, which splits into "", "a" and "b".
                    int baseLength = pInfo.DirPath.IndexOf(BaseDir);
                    if (baseLength >= 0)
                    {
                        baseLength = baseLength + BaseDir.Length;
                    }
                    else
                    {
                        baseLength = 0;
                    }


                    string[] replace = pInfo.DirPath.Substring(baseLength).Split(System.IO.Path.DirectorySeparatorChar);

                    //フォルダが作られていたら入れ込む
                    if (replace.Count() > 1)
                    {
                        // With two or more segments the record lies in a sub-folder. The walk
                        // starts at the root with the whole array, including the empty first
                        // segment, so every node's path is compared from index 0.
                        AnalysisHierarchyReserveParent_New(replace, hierData1, convNum, 0);
                        hierData1.total += convNum;
                    }
                    else
                    {

                        // A single segment means nothing but one name, or nothing at all, followed
                        // BaseDir. The photo counts directly below the root, the root takes that
                        // segment as its name, and the first such record sets the root's path.
                        hierData1.hierarchyName = replace[0];
                        hierData1.total += convNum;
                        hierData1.directlyBelow += convNum;
                        //配列数量が0だったら代入する
                        if (hierData1.path.Count() == 0)
                        {
                            hierData1.path = replace;
                        }
                        
                    }

                }

                // HInfoData is replaced only after every record has been walked; an exception is
                // rethrown and leaves the earlier tree in place.
                this.HInfoData = hierData1;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a node with all counts at zero, an empty path and a null lowHierarchy; callers
        /// that add children assign a list themselves.
        /// </summary>
        private static Constants.HierarchyInfoData InitHierarchyInfoData()
        {
            Constants.HierarchyInfoData initData;
            initData.hierarchyName = null;
            initData.path = new String[0];
            initData.lowHierarchy = null;
            initData.total = 0;
            initData.directlyBelow = 0;
            initData.representativeTotal = 0;
            initData.representativeDirectlyBelow = 0;
            return initData;
        }

        /// <summary>
        /// 階層に登録されているか再帰処理
        /// 最終配列位置まで処理はここで行う
        /// </summary>
        /// <param name="reserve"></param>
        /// <param name="hData"></param>
        /// <param name="photoCount"></param>
        private void AnalysisHierarchyReserveParent_New(String[] reserve, Constants.HierarchyInfoData hData, int photoCount,int convvalue)
        {
            try
            {
                // Each child of hData is tested against the full segment array. A child with an
                // equal path is the record's own folder, and a child whose path is a shorter
                // prefix is an ancestor to descend into. Any other child is skipped, and only the
                // first hit is used.
                bool placed = false;
                bool mismatch = false;
                int num = convvalue;

                if (reserve != null)
                {
                    for (int lNum = 0; lNum < hData.lowHierarchy.Count; lNum++)
                    {
                        //layer同じだったら
                        if (reserve.Count() == hData.lowHierarchy[lNum].path.Count())
                        {
                            mismatch = false;
                            for (num = 0; num < hData.lowHierarchy[lNum].path.Count(); num++)
                            {
                                if (reserve[num] != hData.lowHierarchy[lNum].path[num])
                                {
                                    mismatch = true;
                                    break;
                                }
                            }
                            if (mismatch)
                            {
                                continue;
                            }

                            // child is a copy of the struct, so its counts are raised and then
                            // stored back; without the write-back the increment would be lost.
                            Constants.HierarchyInfoData child = hData.lowHierarchy[lNum];
                            child.total += photoCount;
                            child.directlyBelow += photoCount;
                            hData.lowHierarchy[lNum] = child;
                            placed = true;
                            break;
                        } 
                        //layerが大きかったら
                        else if (reserve.Count() > hData.lowHierarchy[lNum].path.Count())
                        {
                            mismatch = false;
                            for (num = 0; num < hData.lowHierarchy[lNum].path.Count(); num++)
                            {
                                if (reserve[num] != hData.lowHierarchy[lNum].path[num])
                                {
                                    mismatch = true;
                                    break;
                                }
                            }

                            if (mismatch)
                            {
                                continue;
                            }

                            // After the prefix loop, num equals the ancestor's path length. The
                            // recursive call gets a copy of the child, but its lowHierarchy is
                            // shared, so nodes the call adds or updates stay in the tree. Here
                            // only the child's total grows, not directlyBelow, because the photo
                            // lies deeper.
                            AnalysisHierarchyReserveParent_New(reserve, hData.lowHierarchy[lNum], photoCount,num);
                            Constants.HierarchyInfoData child = hData.lowHierarchy[lNum];
                            child.total += photoCount;
                            hData.lowHierarchy[lNum] = child;
                            placed = true;
                            break;
                        }
                        //layerが小さかったら、次の階層と比べる
                        else
                        {
                            continue;
                        }
                    }
                    //既存階層に入れ込めなかった場合はreserveを階層に入れる
                    if (!placed)
                    {
                        // When no child is equal or an ancestor, the record's folder is added
                        // under hData with its full path, even if its intermediate folders have no
                        // node yet. Example: with an empty root, "","a","b" becomes a root child
                        // first; a later "","a" finds only a longer path, so it becomes a sibling
                        // of that node, not its parent.
                        InsertReserve(hData, reserve, photoCount, num);
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is only written to the console. AnalysisHierarchy still adds
                // convNum to the root total, so counts below the root can fall short of that
                // total.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 階層に登録されているか再帰処理
        /// 最終配列位置まで処理はここで行う
        /// </summary>
        /// <param name="reserve"></param>
        /// <param name="hData"></param>
        /// <param name="photoCount"></param>
        private void AnalysisHierarchyReserveParent(String[] reserve, Constants.HierarchyInfoData hData, int photoCount)
        {
            bool reserveThere = false;
            try
            {
                if (reserve != null)
                {
                    // Matches by folder name rather than by full path, starting at index 1 so the
                    // segment before the first separator is skipped. A found child is descended
                    // through AnalysisHierarchyReserveChild, and its directlyBelow also grows when
                    // that call reports the path ends there. An insertion happens only while no
                    // segment has matched yet, and it ends the loop.
                    for (int index = 1; index < reserve.Count(); index++)
                    {
                        for (int lNum = 0; lNum < hData.lowHierarchy.Count; lNum++)
                        {
                            if (reserve[index] == hData.lowHierarchy[lNum].hierarchyName)
                            {
                                reserveThere = true;
                                if (AnalysisHierarchyReserveChild(reserve, index + 1, hData.lowHierarchy[lNum], photoCount))
                                {
                                    Constants.HierarchyInfoData child = hData.lowHierarchy[lNum];
                                    child.total += photoCount;
                                    child.directlyBelow += photoCount;
                                    hData.lowHierarchy[lNum] = child;
                                }
                                else
                                {
                                    Constants.HierarchyInfoData child = hData.lowHierarchy[lNum];
                                    child.total += photoCount;
                                    hData.lowHierarchy[lNum] = child;
                                }
                                break;
                            }

                        }
                        if (reserveThere == false)
                        {
                            InsertReserve(hData, reserve, photoCount, index);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// child階層に登録されているか再帰処理
        /// </summary>
        /// <param name="reserve"></param>
        /// <param name="index"></param>
        /// <param name="hData"></param>
        /// <param name="photoCount"></param>
        /// <returns></returns>
        private bool AnalysisHierarchyReserveChild(String[] reserve, int index, Constants.HierarchyInfoData hData, int photoCount)
        {
            // Returns true when the path ends at hData: either index has run past the last
            // segment, or hData has no children and its own name equals reserve[index]. A true
            // result makes the caller add the photo to that node's directlyBelow as well as its
            // total.
            bool rReturn = false;
            bool reserveThere = false;
            try
            {
                // With children and segments left, the child named reserve[index] is descended; if
                // no child has that name, the record becomes a new child of hData. rReturn stays
                // false on this branch, so only the deeper node receives the direct count.
                if ((hData.lowHierarchy.Count > 0) && (index < reserve.Count()))
                {
                    for (int lNum = 0; lNum < hData.lowHierarchy.Count; lNum++)
                    {
                        if (reserve[index] == hData.lowHierarchy[lNum].hierarchyName)
                        {
                            reserveThere = true;
                            if (AnalysisHierarchyReserveChild(reserve, index + 1, hData.lowHierarchy[lNum], photoCount))
                            {
                                Constants.HierarchyInfoData child = hData.lowHierarchy[lNum];
                                child.total += photoCount;
                                child.directlyBelow += photoCount;
                                hData.lowHierarchy[lNum] = child;
                                rReturn = false;
                            }
                            else
                            {
                                Constants.HierarchyInfoData child = hData.lowHierarchy[lNum];
                                child.total += photoCount;
                                hData.lowHierarchy[lNum] = child;
                            }
                            break;
                        }

                    }
                    if (reserveThere == false)
                    {
                        InsertReserve(hData, reserve, photoCount, index);
                    }
                }
                else if (index < reserve.Count())
                {
                    if (reserve[index] == hData.hierarchyName)
                    {
                        rReturn = true;
                    }
                    else
                    {
                        // A leaf whose name differs from the next segment gets the record as a new
                        // child.
                        InsertReserve(hData, reserve, photoCount, index);
                    }

                }
                else
                {
                    rReturn = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return rReturn;
        }

        /// <summary>
        /// 新規情報を階層に保存
        /// 最終配列情報を新規追加
        /// </summary>
        /// <param name="hData"></param>
        /// <param name="reserve"></param>
        /// <param name="photoCount"></param>
        /// <returns></returns>
        private static void InsertReserve(Constants.HierarchyInfoData hData, String[] reserve, int photoCount,int startIndex)
        {
            if (reserve != null)
            {
                // The new node is named after the last segment and keeps the caller's array as its
                // path, which later full-path comparisons in AnalysisHierarchyReserveParent_New
                // read. hData arrives as a copy, but Add goes to its shared list, so the node is
                // visible in the tree.
                Constants.HierarchyInfoData newData = InitHierarchyInfoData();
                newData.lowHierarchy = new List<Constants.HierarchyInfoData>();
                newData.hierarchyName = reserve[reserve.Count() - 1];
                newData.total += photoCount;
                newData.directlyBelow += photoCount;
                newData.path = reserve;
                hData.lowHierarchy.Add(newData);
            }
        }


        /// <summary>
        /// 低層を一つ上の階層にもってくる
        /// </summary>
        /// <param name="hData"></param>
        /// <param name="hierarchyName"></param>
        /// <param name="photoCount"></param>
        /// <returns></returns>
        private static Constants.HierarchyInfoData InsertIntoChildHierarchyData(Constants.HierarchyInfoData hData, string hierarchyName, int photoCount)
        {
            // Wraps hData as the only child of a new node named hierarchyName. The new node's
            // total is photoCount, its directlyBelow stays 0 and its path is empty.
            Constants.HierarchyInfoData newData = InitHierarchyInfoData();
            newData.lowHierarchy = new List<Constants.HierarchyInfoData>();
            newData.hierarchyName = hierarchyName;
            newData.total += photoCount;
            newData.lowHierarchy.Add(hData);
            return newData;
        }

        /// <summary>
        /// 検索テキストからPTファイルを検索
        /// </summary>
        /// <param name="pInfo"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        private static bool ChkSearchText(EizenPhotoInfomationDao pInfo, string searchText)
        {

            // The four fields are tried in order, null fields are skipped, and the first field
            // that contains searchText decides. String.IndexOf(string) compares case-sensitively
            // under the current culture. An empty searchText would match any non-null field; every
            // caller here passes only non-empty text.
            if (pInfo == null)
            {
                //対象が無かったら負け
                return false;
            }
            //DirPathから検索
            if (pInfo.DirPath != null && pInfo.DirPath.IndexOf(searchText) >= 0)
            {
                return true;
            }
            //PhotoFileNameから検索
            if (pInfo.PhotoFileName != null && pInfo.PhotoFileName.IndexOf(searchText) >= 0)
            {
                return true;
            }
            //RefDgmFileNameから検索
            if (pInfo.RefDgmFileName != null && pInfo.RefDgmFileName.IndexOf(searchText) >= 0)
            {
                return true;
            }
            //PhotoInfoから検索
            if (pInfo.PhotoInfo != null && pInfo.PhotoInfo.IndexOf(searchText) >= 0)
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// 写真データのリスト作成
        /// </summary>
        /// <param name="nodeReserve"></param>
        public List<EizenPhotoInfomationDao> CreatePhotoListData(EizenDataDao eizenData, string nodeReserve, string searchText, Constants.OPTION_PHOTOBOX_CONFIGURATION photoBoxConfiguration)
        {

            IEnumerable<EizenPhotoInfomationDao> photoList;
            List<EizenPhotoInfomationDao> newDaoList = new List<EizenPhotoInfomationDao>();

            #region 設定画面での出力設定を基に写真リストを作成 2014-03-20
            // デフォルト（直下の階層のみ）
            if (photoBoxConfiguration == Constants.OPTION_PHOTOBOX_CONFIGURATION.DIRECTLY_BELOW)
            {
                // Direct mode keeps records whose DirPath equals BaseDir + nodeReserve exactly.
                // AnalysisHierarchy requires a non-empty SerialNumber, but here only null is
                // excluded, so a record with an empty SerialNumber is listed even though the tree
                // did not count it. Example: BaseDir C:\P and nodeReserve \a take DirPath C:\P\a
                // and nothing below it. Under is not touched in this mode, so records keep
                // whatever a subfolder-mode call last set.
                photoList = eizenData.EizenPhotoInfomation.Where(i =>
                     i.DirPath != null && ((i.DirPath == BaseDir + nodeReserve) && (i.SerialNumber != null)));
            }
            else { //下の階層を含む場合
                // The subfolder option uses a case-insensitive prefix test. Its matching can
                // therefore differ in letter case from the exact test used for the direct-only
                // list. Both sides end in a separator, so a sibling whose name only starts with
                // the node's name is not taken.
                photoList = eizenData.EizenPhotoInfomation.Where(i =>
                    i.DirPath != null && (((i.DirPath + System.IO.Path.DirectorySeparatorChar).StartsWith(BaseDir + nodeReserve + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)) && (i.SerialNumber != null)));

                // Under is written on the record objects held by eizenData, not on copies. Every
                // record of the subtree is first marked true, then those directly in the node are
                // set back to false, so true means the photo sits in a deeper folder. photoList is
                // a deferred Where query, so each loop and the later ToList run the filter again.
                foreach (EizenPhotoInfomationDao p in photoList)
                {
                    p.Under = true;
                }
                //直下の階層の画像はfalse
                IEnumerable<EizenPhotoInfomationDao> currentHierarchyPhotoList = eizenData.EizenPhotoInfomation.Where(i =>
                i.DirPath != null && ((i.DirPath == BaseDir + nodeReserve) && (i.SerialNumber != null)));

                foreach (EizenPhotoInfomationDao p in currentHierarchyPhotoList)
                {
                    p.Under = false;
                }
            }

            #endregion
            // The search only narrows the folder's list; with no text, the whole list is returned.
            // Both branches run the deferred query again, so records come out in the order of
            // eizenData.EizenPhotoInfomation.
            if (!String.IsNullOrEmpty(searchText))
            {
                //検索テキストがあれば検索する
                foreach (EizenPhotoInfomationDao pInfo in photoList)
                {
                    if (ChkSearchText(pInfo, searchText))
                    {
                        newDaoList.Add(pInfo);
                    }
                }
            }
            else
            {
                newDaoList = photoList.ToList();
            }

            return newDaoList;
        }

        /// <summary>
        /// 検索件数を取得
        /// </summary>
        /// <param name="eizenData"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public int SearchResultCount(EizenDataDao eizenData, string searchText)
        {
            // Counts records that have a non-empty SerialNumber and match searchText. This is the
            // same test AnalysisHierarchy uses for convNum, so for the same data and non-empty
            // text the result equals the root total of the tree. An empty searchText gives 0, and
            // any exception is swallowed, returning the count reached so far.
            int rReturn = 0;
            try
            {
               
                foreach (EizenPhotoInfomationDao pInfo in eizenData.EizenPhotoInfomation)
                {
                    if ((!string.IsNullOrEmpty(pInfo.SerialNumber)) && !string.IsNullOrEmpty(searchText))
                    {
                        rReturn += ChkSearchText(pInfo, searchText) ? 1 : 0;
                    }
                }
            }
            catch
            {
            }
            return rReturn;
        }

       
    }
}
