/*
 * Builds a counted tree of photos from the photo data and filters the same photos for the
 * photo-list tabs. The tree has a root named by the caller, then work type, type and subdivision
 * levels, then one level per classification-reserve item. AnalysisHierarchy and
 * AnalysisHierarchyShootingLocation walk every photo once and turn the active filters into 0/1
 * increments. Each increment is either added along an existing branch or used to build a new
 * branch through InsertWorkType, InsertType, InsertSubdivision and InsertReserve, with reserve
 * levels under an existing subdivision going through AnalysisHierarchyReserveParent_New. The tab
 * helpers take their photos from Search_SelectHierarchy, a deferred query that also sets the Under
 * flag on the shared photo objects, and text search walks the photo's properties by reflection.
 * GetPhotoClassList produces the two parallel arrays that the other methods take as ArrayClass.
 */
namespace PTViewer.Data {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using static PTViewer.Class.Constants;
	using PTViewer.Data.Photo;

    /// <summary>
    /// Instance state is written only by AnalysisHierarchy, which replaces HInfoData and
    /// ShootingLocationList on each call; the other methods work on their arguments and return
    /// their results.
    /// </summary>
    public class PhotoBoxHierarchy
    {
        /// <summary>
        /// Root of the tree from the last AnalysisHierarchy run that finished its loop; its
        /// children are work-type nodes, and its directlyBelow counts photos that have no work
        /// type.
        /// </summary>
        public HierarchyInfoData HInfoData;

        /// <summary>
        /// Distinct non-empty shooting locations of every photo, gathered whatever the filters are,
        /// sorted, then preceded by CMB_LOCATION_ALL at index 0 and CMB_LOCATION_EMPTY at index 1.
        /// </summary>
        public List<string> ShootingLocationList;

		/// <summary>
		/// Number of fixed path entries (work type, type, subdivision) in front of the reserve
		/// items, so reserve item i sits at path[RESERVE_INDEX + i]; a node whose path has length 5
		/// is on the second reserve level.
		/// </summary>
		private const int RESERVE_INDEX = 3;

		/// <summary>
		/// 全体フォルダの階層解析
		/// </summary>
		/// <param name="constName">PhotoClassification.DEFAULT</param>
		/// <param name="photodata_xml">更新された写真データ</param>
		public void AnalysisHierarchy(
			string constName,
			PhotodataDao photodata_xml,
			bool MediaFilter,
			string selectMediaNum,
			string selectClassification,
			string searchText,
			string[][] ArrayClass)
		{
			// Every photo is visited, including the ones filtered out: filters only set the
			// increments to 0, so the tree keeps the same nodes under any filter and only the
			// counts change.
			try
			{
				//全体Treeの初期化
				var hierarchyInfoData = PhotoBoxHierarchy.InitHierarchyInfoData();
				// InitHierarchyInfoData leaves lowHierarchy null, so the list has to be set before
				// any work-type node is added.
				hierarchyInfoData.lowHierarchy = new List<HierarchyInfoData>();
				hierarchyInfoData.hierarchyName = constName;

				//階層判定用ブール
				var hasWorkType = false;
				// These flags are shared across loop iterations and record whether the search at
				// each level found an existing node for the current photo.
				var hasType = false;
				var hasSubdivision = false;

				//解析に使う一時変数
				string workType = null;
				string type = null;
				string Subdivision = null;
				string[] reserve = null;
				string shootingLocation = null;
				string class_name = null;
				string no = null;

				// plus is the 0/1 amount added to the total counts for the current photo and
				// ChkRepre the 0/1 amount added to the representative counts; both are reset for
				// each photo.
				var plus = 1;
				int ChkRepre = 0;

				//populate the list of tagged locations:
				this.ShootingLocationList = new List<string>();
				//データの件数だけループ
				foreach (PictureInfomationDao data in photodata_xml.PictureInfomation)
				{
					plus = 1;
					workType = data.ShootingTypeClassification.WorkType;
					type = data.ShootingTypeClassification.Type;
					Subdivision = data.ShootingTypeClassification.Subdivision;
					reserve = data.ShootingTypeClassification.ClassificationReserve;
					// A photo counts as representative only when RepresentativePhoto is the string
					// "1"; any other value, null included, gives 0.
					ChkRepre = (data.RepresentativePhoto == "1") ? 1 : 0;
					shootingLocation = data.ShootingInformation.ShootingLocation;
					class_name = data.ShootingTypeClassification.PhotoClassification;
					no = data.PhotoFileInformation.MediaNumber;

					// 検索テキストに該当しない場合はスキップ
					if (!string.IsNullOrEmpty(searchText))
					{
						// A photo that fails the text search adds nothing, and ChkRepre follows
						// it, so a representative photo is counted only if it also matches.
						plus = ChkSearchText(data, searchText) ? 1 : 0;
						ChkRepre = (ChkRepre == 1) ? plus : ChkRepre;
					}

					// selectClassification has three meanings: a non-empty value keeps only photos
					// with exactly that classification, "" keeps photos whose classification is
					// empty or not listed in ArrayClass[0], and null applies no classification
					// filter.
					if (!string.IsNullOrEmpty(selectClassification))
					{
						if (class_name == selectClassification)
						{
							// A matching classification keeps both increments as the earlier
							// filters left them.
							plus = (plus == 1) ? 1 : 0;
							ChkRepre = (ChkRepre == 1) ? 1 : 0;
						}
						else
						{
							plus = 0;
							ChkRepre = 0;
						}
					}
					else if (selectClassification == "")
					{
						// Blank or unlisted classifications belong to the blank tab, while any
						// classification named in ArrayClass[0] is excluded from it.
						if (string.IsNullOrEmpty(class_name))
						{
							plus = (plus == 1) ? 1 : 0;
							ChkRepre = (ChkRepre == 1) ? 1 : 0;
						}
						else if (!ArrayClass[0].Contains(class_name))
						{
							plus = (plus == 1) ? 1 : 0;
							ChkRepre = (ChkRepre == 1) ? 1 : 0;
						}
						else
						{
							plus = 0;
							ChkRepre = 0;
						}
					}
					// With MediaFilter set, photos from any other media number add nothing; the
					// comparison is plain string equality, so a null MediaNumber matches only a
					// null selectMediaNum.
					if (MediaFilter)
					{
						if (no != selectMediaNum)
						{
							plus = 0;
							ChkRepre = 0;
						}
					}
					// 撮影位置が存在している場合はリストに追加
					if (!string.IsNullOrEmpty(shootingLocation))
					{
						// Locations are gathered before the work-type check, so photos without a
						// work type and photos excluded by filters still contribute their
						// locations.
						if (!this.ShootingLocationList.Any(i => i == shootingLocation))
						{
							this.ShootingLocationList.Add(shootingLocation);
						}
					}

					//WorkType(作業名)が存在している場合
					if (!string.IsNullOrEmpty(workType))
					{
						//作業名が存在する場合
						for (var j = 0; j < hierarchyInfoData.lowHierarchy.Count(); j++)
						{
							// workremVal is changed in this branch and then stored back into
							// lowHierarchy[j]; every level below uses the same read, change and
							// store pattern.
							var workremVal = hierarchyInfoData.lowHierarchy[j];

							// Work-type names stay unique among the root's children, because a new
							// node is added only when this search finds none.
							if (workremVal.hierarchyName == workType)
							{
								hasWorkType = true;

								//種別(Type)が存在している場合
								if (!string.IsNullOrEmpty(type))
								{
									//種別が存在する場合
									for (var k = 0; k < workremVal.lowHierarchy.Count(); k++)
									{
										var typeremVal = workremVal.lowHierarchy[k];

										// Types are unique under a work type for the same reason.
										// A photo without a subdivision stops at this type node,
										// and its reserve items are then not placed in the tree.
										if (typeremVal.hierarchyName == type)
										{
											hasType = true;

											//細分(Subdivision)が存在している場合
											if (!string.IsNullOrEmpty(Subdivision))
											{
												//細分が存在する場合
												for (var l = 0; l < typeremVal.lowHierarchy.Count(); l++)
												{
													var subdivisionremVal = typeremVal.lowHierarchy[l];

													// Subdivision matched: reserve items, if any, are
													// counted further down by
													// AnalysisHierarchyReserveParent_New, starting with
													// convvalue RESERVE_INDEX so the first reserve item
													// is compared first. The subdivision's own
													// directlyBelow grows only for photos without
													// reserve items.
													if (typeremVal.lowHierarchy[l].hierarchyName == Subdivision)
													{
														hasSubdivision = true;
														//分類項目が存在している場合
														if (data.ShootingTypeClassification.ClassificationReserve != null)
														{
															//分類項目が存在する場合
															//再起的に分類項目を挿入する
															this.AnalysisHierarchyReserveParent_New(
																data.ShootingTypeClassification.ClassificationReserve,
																subdivisionremVal,
																plus,
																ChkRepre,
																RESERVE_INDEX);
														}
														else
														{
															//分類項目が存在しない場合
															subdivisionremVal.directlyBelow += plus;
															subdivisionremVal.representativeDirectlyBelow += ChkRepre;

														}
														// The subdivision's totals are added here, after the
														// reserve walk, because that walk updates only the
														// nodes beneath it.
														subdivisionremVal.total += plus;
														subdivisionremVal.representativeTotal += ChkRepre;

														typeremVal.lowHierarchy[l] = subdivisionremVal;

														// Each ancestor up to the root gets the same
														// increment, since a node's totals include every
														// photo counted beneath it.
														typeremVal.total += plus;
														workremVal.total += plus;
														hierarchyInfoData.total += plus;
														typeremVal.representativeTotal += ChkRepre;
														workremVal.representativeTotal += ChkRepre;
														hierarchyInfoData.representativeTotal += ChkRepre;
														// Subdivision names are unique under a type, so the
														// search stops at the first match.
														break;
													}

												}
												// No subdivision with this name yet:
												// InsertSubdivision builds it, together with any
												// reserve chain, already holding this photo's
												// counts, so only the ancestors are incremented
												// here.
												if (!hasSubdivision)
												{
													//細分が存在しない場合
													//細分を入れた木を種別の直下に追加する
													typeremVal.lowHierarchy.Add(
														InsertSubdivision(
															workType,
															type,
															Subdivision,
															reserve,
															ChkRepre,
															plus));
													typeremVal.total += plus;
													workremVal.total += plus;
													hierarchyInfoData.total += plus;

													typeremVal.representativeTotal += ChkRepre;
													workremVal.representativeTotal += ChkRepre;
													hierarchyInfoData.representativeTotal += ChkRepre;
												}
											}
											else
											{
												//細分が存在しない場合
												typeremVal.directlyBelow += plus;
												typeremVal.representativeDirectlyBelow += ChkRepre;
												typeremVal.total += plus;
												workremVal.total += plus;
												hierarchyInfoData.total += plus;

												typeremVal.representativeTotal += ChkRepre;
												workremVal.representativeTotal += ChkRepre;
												hierarchyInfoData.representativeTotal += ChkRepre;
											}

											workremVal.lowHierarchy[k] = typeremVal;

										}

									}
									// No type with this name yet: InsertType builds the type node
									// and whatever subdivision and reserve nodes the photo needs,
									// with their counts already set.
									if (!hasType)
									{
										//種別が存在しない場合
										//種別を入れた木を作業名の直下に追加する
										workremVal.lowHierarchy.Add(
											InsertType(
												workType,
												type,
												Subdivision,
												reserve,
												ChkRepre,
												plus));
										workremVal.total += plus;
										hierarchyInfoData.total += plus;
										workremVal.representativeTotal += ChkRepre;
										hierarchyInfoData.representativeTotal += ChkRepre;
									}

								}
								else
								{
									//種別が存在しない場合
									workremVal.directlyBelow += plus;
									workremVal.representativeDirectlyBelow += ChkRepre;
									workremVal.total += plus;
									hierarchyInfoData.total += plus;

									workremVal.representativeTotal += ChkRepre;
									hierarchyInfoData.representativeTotal += ChkRepre;
								}

								// Stores the changed work-type node back at its index, matching
								// the read at the top of this branch.
								hierarchyInfoData.lowHierarchy[j] = workremVal;
							}
						}
						// InsertWorkType returns a complete branch whose nodes already carry this
						// photo's counts, so only the root is incremented here.
						if (!hasWorkType)
						{
							//作業名が存在しない場合
							//作業名を入れた木を全体の直下に追加する
							hierarchyInfoData.lowHierarchy.Add(
								InsertWorkType(
									workType,
									type,
									Subdivision,
									reserve,
									ChkRepre,
									plus));
							hierarchyInfoData.total += plus;
							hierarchyInfoData.representativeTotal += ChkRepre;

						}

						// Cleared after each photo that has a work type; photos without one never
						// set the flags.
						hasWorkType = false;
						hasType = false;
						hasSubdivision = false;
					}
					else
					{
						//作業名が存在しない場合
						hierarchyInfoData.total += plus;
						// A photo without a work type is counted at the root, whatever its type or
						// subdivision fields hold.
						hierarchyInfoData.directlyBelow += plus;
						hierarchyInfoData.representativeTotal += ChkRepre;
						hierarchyInfoData.representativeDirectlyBelow += ChkRepre;
					}
				}

				// HInfoData is replaced only after the whole loop completes. An exception is
				// rethrown before this line, leaving the previous tree in place while
				// ShootingLocationList already holds the partly filled new list.
				this.HInfoData = hierarchyInfoData;
			}
			catch (Exception e)
			{
				throw e;
			}
			// Sorting happens before the two fixed combo entries are inserted, so those entries
			// end up at indexes 0 and 1.
			this.ShootingLocationList.Sort();
			this.ShootingLocationList.Insert(0, CMB_LOCATION_ALL);
			this.ShootingLocationList.Insert(1, CMB_LOCATION_EMPTY);
		}

        /// <summary>
        /// 全体フォルダの階層解析
        /// </summary>
        /// <param name="constName">PhotoClassification.DEFAULT</param>
        /// <param name="photodata_xml">更新された写真データ</param>
		public HierarchyInfoData AnalysisHierarchyShootingLocation(
			string constName,
			PhotodataDao photodata_xml,
			bool MediaFilter,
			string selectMediaNum,
			string selectClassification,
			string searchLocation,
			string searchText,
			string[][] ArrayClass)
		{
			//全体Treeの初期化
			var hierarchyInfoData = PhotoBoxHierarchy.InitHierarchyInfoData();

			// Builds the same tree shape as AnalysisHierarchy but returns it instead of storing
			// it. It counts only into total and directlyBelow, passes 0 for every representative
			// count, and leaves ShootingLocationList alone.
			try
			{
				hierarchyInfoData.lowHierarchy = new List<HierarchyInfoData>();
				hierarchyInfoData.hierarchyName = constName;

				//階層判定用ブール
				var hasWorkType = false;
				var hasType = false;
				var hasSubdivision = false;

				//解析に使う一時変数
				string workType = null;
				string type = null;
				string Subdivision = null;
				string[] reserve = null;
				string shootingLocation = null;
				string class_name = null;
				string no = null;

				//検索結果で有効かどうかを判定する値
				//有効ならば1、無効ならば0
				var plus = 1;
				// add is the value that is actually counted, and plus only carries the text-search
				// result into it, so a photo counts when the location, text, classification and
				// media filters all pass.
				var add = 1;

				//データの件数だけループ
				foreach (PictureInfomationDao data in photodata_xml.PictureInfomation)
				{
					plus = 1;
					add = 1;
					workType = data.ShootingTypeClassification.WorkType;
					type = data.ShootingTypeClassification.Type;
					Subdivision = data.ShootingTypeClassification.Subdivision;
					reserve = data.ShootingTypeClassification.ClassificationReserve;
					class_name = data.ShootingTypeClassification.PhotoClassification;
					no = data.PhotoFileInformation.MediaNumber;

					// A null searchLocation disables the location filter; otherwise a missing
					// location is compared as "". Example: a photo with location null and
					// searchLocation "" gives add 1.
					if (searchLocation != null)
					{
						add = (data.ShootingInformation.ShootingLocation ?? "") == searchLocation ? 1 : 0;
					}

					// 検索テキストに該当しない場合はスキップ
					if (!string.IsNullOrEmpty(searchText))
					{
						plus = ChkSearchText(data, searchText) ? 1 : 0;
						// add drops to 0 on a failed text match and never rises back from 0.
						add = (add == 1) ? plus : add;
					}

					if (!string.IsNullOrEmpty(selectClassification))
					{
						if (class_name == selectClassification)
						{
							plus = (plus == 1) ? 1 : 0;
							add = (add == 1) ? 1 : 0;
						}
						else
						{
							plus = 0;
							add = 0;
						}
					}
					else if (selectClassification == "")
					{
						if (string.IsNullOrEmpty(class_name))
						{
							plus = (plus == 1) ? 1 : 0;
							add = (add == 1) ? 1 : 0;
						}
						else if (!ArrayClass[0].Contains(class_name))
						{
							plus = (plus == 1) ? 1 : 0;
							add = (add == 1) ? 1 : 0;
						}
						else
						{
							plus = 0;
							add = 0;
						}
					}
					if (MediaFilter)
					{
						if (no != selectMediaNum)
						{
							plus = 0;
							add = 0;
						}
					}

					//WorkType(作業名)が存在している場合
					if (!string.IsNullOrEmpty(workType))
					{
						//作業名が存在する場合
						for (var j = 0; j < hierarchyInfoData.lowHierarchy.Count(); j++)
						{
							// From here the walk mirrors AnalysisHierarchy step for step, using
							// add in place of plus and adding no representative counts.
							var workremVal = hierarchyInfoData.lowHierarchy[j];

							if (workremVal.hierarchyName == workType)
							{
								hasWorkType = true;

								//種別(Type)が存在している場合
								if (!string.IsNullOrEmpty(type))
								{
									//種別が存在する場合
									for (var k = 0; k < workremVal.lowHierarchy.Count(); k++)
									{
										var typeremVal = workremVal.lowHierarchy[k];

										if (typeremVal.hierarchyName == type)
										{
											hasType = true;

											//細分(Subdivision)が存在している場合
											if (!string.IsNullOrEmpty(Subdivision))
											{
												//細分が存在する場合
												for (var l = 0; l < typeremVal.lowHierarchy.Count(); l++)
												{
													var subdivisionremVal = typeremVal.lowHierarchy[l];

													if (typeremVal.lowHierarchy[l].hierarchyName == Subdivision)
													{
														hasSubdivision = true;
														//分類項目が存在している場合
														if (data.ShootingTypeClassification.ClassificationReserve != null)
														{
															//分類項目が存在する場合
															//再起的に分類項目を挿入する
															this.AnalysisHierarchyReserveParent_New(
																data.ShootingTypeClassification.ClassificationReserve,
																subdivisionremVal,
																add,
																0,
																RESERVE_INDEX);
														}
														else
														{
															//分類項目が存在しない場合
															subdivisionremVal.directlyBelow += add;
														}
														// The subdivision's own total is added after the
														// reserve walk, as in AnalysisHierarchy.
														subdivisionremVal.total += add;
														typeremVal.lowHierarchy[l] = subdivisionremVal;

														typeremVal.total += add;
														workremVal.total += add;
														hierarchyInfoData.total += add;
														break;
													}

												}
												if (!hasSubdivision)
												{
													//細分が存在しない場合
													//細分を入れた木を種別の直下に追加する
													typeremVal.lowHierarchy.Add(
														InsertSubdivision(
															workType,
															type,
															Subdivision,
															reserve,
															0,
															add));
													typeremVal.total += add;
													workremVal.total += add;
													hierarchyInfoData.total += add;

												}
											}
											else
											{
												//細分が存在しない場合
												typeremVal.directlyBelow += add;
												typeremVal.total += add;
												workremVal.total += add;
												hierarchyInfoData.total += add;

											}

											workremVal.lowHierarchy[k] = typeremVal;

										}

									}
									if (!hasType)
									{
										//種別が存在しない場合
										//種別を入れた木を作業名の直下に追加する
										workremVal.lowHierarchy.Add(
											InsertType(
												workType,
												type,
												Subdivision,
												reserve,
												0,
												add));
										workremVal.total += add;
										hierarchyInfoData.total += add;
									}

								}
								else
								{
									//種別が存在しない場合
									workremVal.directlyBelow += add;
									workremVal.total += add;
									hierarchyInfoData.total += add;

								}

								hierarchyInfoData.lowHierarchy[j] = workremVal;
							}
						}
						if (!hasWorkType)
						{
							//作業名が存在しない場合
							//作業名を入れた木を全体の直下に追加する
							hierarchyInfoData.lowHierarchy.Add(
								InsertWorkType(
									workType,
									type,
									Subdivision,
									reserve,
									0,
									add));
							hierarchyInfoData.total += add;
						}

						// Cleared for each photo, as in AnalysisHierarchy.
						hasWorkType = false;
						hasType = false;
						hasSubdivision = false;
					}
					else
					{
						//作業名が存在しない場合
						hierarchyInfoData.total += add;
						hierarchyInfoData.directlyBelow += add;
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			// With no photos this is a root named constName with no children and zero counts.
			return hierarchyInfoData;

		}

		/// <summary>
		/// 写真一覧ウィンドウのラベルを更新する
		/// </summary>
		public static void UpdateTabPhotoListlbl(
			PhotodataDao photodata_xml,
			TabControl tc,
			string nodeWorkType,
			string nodeType,
			string nodeSubdivision,
			string[] nodeReserve,
			TREE_MODE mode,
			bool MediaFilter,
			string MediaNumber,
			string searchText,
			string searchLocation,
			OPTION_PHOTOBOX_CONFIGURATION photoBoxConfiguration,
			string[][] ArrayClass)
		{
			int totalcount = 0;

			int picRepresentative;

			// Only REPRESENTATIVE mode limits the photos to representative ones; NORMAL and any
			// other mode pass 0, which Search_SelectHierarchy treats as no limit.
			if (mode == TREE_MODE.NORMAL)
			{
				picRepresentative = 0;//全写真は0にする
			}
			else if (mode == TREE_MODE.REPRESENTATIVE)
			{
				picRepresentative = 1;//代表写真は1にする
			}
			else
			{
				picRepresentative = 0;//未定義は0にする
			}

			// One pass per tab page: tab i uses ArrayClass[0][i] as its classification filter and
			// ArrayClass[1][i] as its label, so both arrays need at least as many entries as there
			// are tabs.
			for (var i = 0; i < tc.TabPages.Count; i++)
			{
				totalcount = 0;

				// data is a deferred query, so the location filter and the count or loop below
				// enumerate it and rerun the earlier filters; the Under flags, however, are set
				// during this call.
				var data = Search_SelectHierarchy(
					photodata_xml,
					i,
					nodeWorkType,
					nodeType,
					nodeSubdivision,
					nodeReserve,
					picRepresentative,
					MediaFilter,
					MediaNumber,
					photoBoxConfiguration,
					ArrayClass);

				// A non-null searchLocation keeps only photos whose ShootingLocation equals it,
				// with "" compared as null; a null searchLocation skips this filter.
				if(searchLocation != null)
				{
					// A local per tab, so "" still stands for no location on the next tab.
					string location = (searchLocation == "") ? null : searchLocation;
					data = data.Where(p => p.ShootingInformation.ShootingLocation == location);
				}

				// With search text, each photo is checked by reflection; without it, the query is
				// simply counted.
				if (!string.IsNullOrEmpty(searchText))
				{
					foreach(var pInfo in data)
					{
						totalcount += (ChkSearchText(pInfo, searchText)) ? 1 : 0;
					}
				}
				else
				{
					totalcount = data.Count();
				}
				// Example: the label "全体" with 12 matching photos gives the tab text "全体(12)".
				tc.TabPages[i].Text = string.Format("{0}({1})", ArrayClass[1][i], totalcount);
			}
		}

		/// <summary>
		/// Same filters as UpdateTabPhotoListlbl for a single tab, returned as a list in source
		/// order.
		/// </summary>
		public static List<PictureInfomationDao> CreateTabPhotoListData(
			PhotodataDao photodata_xml,
			int selectTabIndex,
			string nodeWorkType,
			string nodeType,
			string nodeSubdivision,
			string[] nodeReserve,
			TREE_MODE mode,
			bool MediaFilter,
			string MediaNumber,
			string searchText,
			string searchLocation,
			OPTION_PHOTOBOX_CONFIGURATION photoBoxConfiguration,
			string[][] ArrayClass)
		{
			// Stays empty when nothing matches; it is replaced by the ToList result when there is
			// no search text.
			var photoData = new List<PictureInfomationDao>();

			int picRepresentative;

			if (mode == TREE_MODE.NORMAL)
			{
				picRepresentative = 0;//全写真は0にする
			}
			else if (mode == TREE_MODE.REPRESENTATIVE)
			{
				picRepresentative = 1;//代表写真は1にする
			}
			else
			{
				picRepresentative = 0;//未定義は0にする
			}

			// Same call as in UpdateTabPhotoListlbl but for the selected tab only, so the Under
			// flags are set as a side effect here too.
			var data = Search_SelectHierarchy(
				photodata_xml,
				selectTabIndex,
				nodeWorkType,
				nodeType,
				nodeSubdivision,
				nodeReserve,
				picRepresentative,
				MediaFilter,
				MediaNumber,
				photoBoxConfiguration,
				ArrayClass);

			if (searchLocation != null)
			{
				// The parameter is rewritten before the lambda below captures it, so the query
				// compares against null when "" was passed.
				searchLocation = (searchLocation == "") ? null : searchLocation;
				data = data.Where(i => i.ShootingInformation.ShootingLocation == searchLocation);
			}

			if (!string.IsNullOrEmpty(searchText))
			{
				// Photos are added in query order, which follows the order of
				// photodata_xml.PictureInfomation.
				foreach (var pInfo in data)
				{
					if(ChkSearchText(pInfo, searchText))
					{
						photoData.Add(pInfo);
					}
				}
			}
			else
			{
				photoData = data.ToList();
			}
			return photoData;

		}

		/// <summary>
		/// 分類項目の一覧を作成する
		/// </summary>
		public static string[][] GetPhotoClassList(PhotodataDao photodata_xml)
		{
			// classList holds the filter values and textList the matching tab labels; the two stay
			// the same length and are returned as [0] and [1].
			var classList = new List<string>();
			var textList = new List<string>();

			// Index 0 is the whole-set entry, and its null value means no classification filter.
			classList.Add(null);
			textList.Add("全体");

			var class_name = "";
			var temp = "";

			foreach (PictureInfomationDao pInfo in photodata_xml.PictureInfomation)
			{
				class_name = pInfo.ShootingTypeClassification.PhotoClassification;
				temp = class_name;

				if (!string.IsNullOrEmpty(class_name))
				{
					// Duplicates are checked against the labels, which equal the class names for
					// every added entry, so each class appears once, in first-seen order.
					if (!textList.Any( i => i == class_name))
					{
						classList.Add(temp);
						textList.Add(class_name);
					}
				}
			}

			// The last entry pairs the value "" with the blank label, and "" selects photos whose
			// classification is empty or not in this list. Example: classes A, B, A and empty give
			// [null, A, B, ""] and [全体, A, B, (空 白)].
			temp = "";
			class_name = "(空 白)";

			classList.Add(temp);
			textList.Add(class_name);

			return new string[][]{ classList.ToArray(), textList.ToArray() };
		}

		/// <summary>
		/// 検索してヒットした件数を返します
		/// </summary>
		public int SearchResultCount(PhotodataDao photodata_xml, string searchText, string searchLocation, bool representative)
		{
			var totalcount = 0;
			var plus = 1;
			var add = 0;
			int ChkRepre = 0;

			try
			{
				foreach (PictureInfomationDao data in photodata_xml.PictureInfomation)
				{
					// With representative false, every photo passes this check; with true, only
					// photos whose RepresentativePhoto is "1" pass.
					ChkRepre = representative ? ((data.RepresentativePhoto == "1") ? 1 : 0) : 1;
					// Same location test as in AnalysisHierarchyShootingLocation: null disables
					// it, and a null location matches "".
					add = (searchLocation != null) ? (((data.ShootingInformation.ShootingLocation ?? "") == searchLocation) ? 1 : 0) : 1;
					plus = (!string.IsNullOrEmpty(searchText)) ? (ChkSearchText(data, searchText) ? 1 : 0) : 1;
					// A photo counts only when all three checks give 1; node, classification and
					// media filters are not applied here.
					if ((plus == 1) && (ChkRepre == 1) && (add == 1))
					{
						totalcount++;
					}
				}

			}
			catch
			{
			}
			// Any exception ends the loop, and the count reached so far is returned.
			return totalcount;
		}

		#region 関数
	
		//木の解析

		/// <summary>
		/// 分類項目の木を一階層ずつ再起的に解析する
		/// </summary>
		/// <param name="reserve">分類項目</param>
		/// <param name="hData">分類項目の親の階層</param>
		private void AnalysisHierarchyReserveParent_New(
			string[] reserve,
			HierarchyInfoData hData,
			int photoCount,
			int representativeCount,
			int convvalue)
		{
			// hData is the subdivision node or a reserve node already matched. Its children sit
			// one reserve level deeper, and each one is compared with the photo's reserve array
			// through the child's path from index RESERVE_INDEX onward.
			try
			{
				// Set once a child has taken the photo, so the photo is not also inserted as a new
				// branch.
				var chkreserveList = new bool();
				var mismatch = new bool();
				// convert ends as the path position where insertion should start, and convert -
				// RESERVE_INDEX is passed to InsertReserve. With no children it keeps convvalue,
				// which is RESERVE_INDEX at the subdivision and gives start index 0.
				var convert = convvalue;

				if (reserve != null)
				{
					for (var j = 0; j < hData.lowHierarchy.Count; j++)
					{
						// A child at the same depth as the photo's reserve is the photo's own node
						// only if every item matches. Example: reserve [A, B] and child path [w,
						// t, s, A, B] give 2 == 5 - 3, and then A and B are compared.
						if (reserve.Count() == hData.lowHierarchy[j].path.Count() - RESERVE_INDEX)
						{
							mismatch = false;

							for (convert = RESERVE_INDEX; convert < hData.lowHierarchy[j].path.Count(); convert++)
							{
								if (reserve[convert - RESERVE_INDEX] != hData.lowHierarchy[j].path[convert])
								{
									mismatch = true;
									break;
								}
							}

							// The photo ends at this node, so both its total and its directlyBelow
							// grow.
							if (!mismatch)
							{
								var chk = hData.lowHierarchy[j];
								chk.total += photoCount;
								chk.directlyBelow += photoCount;
								chk.representativeTotal += representativeCount;
								chk.representativeDirectlyBelow += representativeCount;
								hData.lowHierarchy[j] = chk;

								chkreserveList = true;
								break;
							}
						}
						else if (reserve.Count() > hData.lowHierarchy[j].path.Count() - RESERVE_INDEX)
						{
							// The child is shallower than the reserve: if the child's items form a
							// prefix of the reserve, the photo belongs somewhere beneath it.
							mismatch = false;
							for (convert = RESERVE_INDEX; convert < hData.lowHierarchy[j].path.Count(); convert++)
							{
								if (reserve[convert - RESERVE_INDEX] != hData.lowHierarchy[j].path[convert])
								{
									mismatch = true;
									break;
								}
							}

							// A prefix mismatch moves on to the next sibling, and convert keeps
							// the mismatch position in case no sibling matches.
							if (mismatch)
							{
								continue;
							}
							// Recursing with convert equal to the child's path length makes that
							// the next position to compare or insert at. Example: reserve [A, B]
							// and child [w, t, s, A] recurse with convert 4; if A has no children,
							// InsertReserve gets start index 1 and adds B under A.
							this.AnalysisHierarchyReserveParent_New(
								reserve,
								hData.lowHierarchy[j],
								photoCount,
								representativeCount,
								convert);

							// The child's total is added after the recursion, which updates only
							// nodes under it; directlyBelow stays unchanged because the photo ends
							// deeper.
							var chk = hData.lowHierarchy[j];
							chk.total += photoCount;
							chk.representativeTotal += representativeCount;
							hData.lowHierarchy[j] = chk;

							chkreserveList = true;
							break;
						}
						else
						{
							// Reached when the reserve has fewer items than the child's depth, for
							// example an empty array at the subdivision; the loop stops and
							// nothing is counted or inserted at this level.
							chkreserveList = true;
							break;
						}
					}

					// No child took the photo, so the rest of its reserve chain is built under
					// hData.
					if (!chkreserveList)
					{
						InsertReserve(
							hData,
							reserve,
							photoCount,
							representativeCount,
							convert - RESERVE_INDEX);
					}
				}
			}
			catch (Exception e)
			{
				// Errors are written to the console and not rethrown, so the caller still adds its
				// own totals afterwards.
				Console.WriteLine(e.Message);
			}
		}

        /// <summary>
        /// 分類項目の木を一階層ずつ再起的に解析する
        /// </summary>
        /// <param name="reserve">分類項目</param>
        /// <param name="hData">分類項目の親の階層</param>
        private void AnalysisHierarchyReserveParent(
			string[] reserve,
			HierarchyInfoData hData,
			int photoCount,
			int representativeCount)
		{
			// Matches reserve items against child names rather than paths, and leaves deeper
			// levels to AnalysisHierarchyReserveChild.
			var chkreserveList = false;
			
			try
			{
				if (reserve != null)
				{
					for (var count = 0; count < reserve.Count(); count++)
					{
						for (var j = 0; j < hData.lowHierarchy.Count; j++)
						{
							if (reserve[count] == hData.lowHierarchy[j].hierarchyName)
							{
								chkreserveList = true;

								// A true result means the photo ends at this child, so its
								// directlyBelow grows along with its total; false means only the
								// total grows.
								if (this.AnalysisHierarchyReserveChild(
									reserve,
									count + 1,
									hData.lowHierarchy[j],
									photoCount,
									representativeCount))
								{
									var chk = hData.lowHierarchy[j];
									chk.total += photoCount;
									chk.directlyBelow += photoCount;
									chk.representativeTotal += representativeCount;
									chk.representativeDirectlyBelow += representativeCount;
									hData.lowHierarchy[j] = chk;
								}
								else
								{
									var chk = hData.lowHierarchy[j];
									chk.total += photoCount;
									chk.representativeTotal += representativeCount;
									hData.lowHierarchy[j] = chk;
								}
								break;
							}
						}
						// No child carries the name, so InsertReserve builds the chain from this
						// item onward.
						if (!chkreserveList)
						{
							InsertReserve(
								hData,
								reserve,
								photoCount,
								representativeCount,
								count);
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				// Errors are only written to the console.
				Console.WriteLine(e.StackTrace);
			}
		}

		/// <summary>
		/// 分類項目の木を再起的に解析
		/// </summary>
		/// <param name="reserve">探す名前を持つ配列</param>
		/// <param name="index">探す名前（reserve）のインデックス</param>
		/// <param name="hData">分類項目</param>
		private bool AnalysisHierarchyReserveChild(
			string[]reserve,
			int index,
			HierarchyInfoData hData,
			int photoCount,
			int representativeCount)
		{
			// ret tells the caller whether the photo ends at the node the caller passed in; it
			// starts false.
			var ret = false;
			var chkreserveList = false;

			try
			{
				// Descends only while hData has children and reserve items remain at index.
				if(hData.lowHierarchy.Count > 0 && index < reserve.Count())
				{
					for (var j = 0; j < hData.lowHierarchy.Count; j++)
					{
						if (reserve[index] == hData.lowHierarchy[j].hierarchyName)
						{
							chkreserveList = true;

							// Same contract one level lower: the child's counts are updated from
							// the result before this method returns.
							if (this.AnalysisHierarchyReserveChild(
								reserve,
								index + 1,
								hData.lowHierarchy[j],
								photoCount,
								representativeCount))
							{
								var chk = hData.lowHierarchy[j];
								chk.total += photoCount;
								chk.directlyBelow += photoCount;
								chk.representativeTotal += representativeCount;
								chk.representativeDirectlyBelow += representativeCount;
								hData.lowHierarchy[j] = chk;
								ret = false;
							}
							else
							{
								var chk = hData.lowHierarchy[j];
								chk.total += photoCount;
								chk.representativeTotal += representativeCount;
								hData.lowHierarchy[j] = chk;
							}
							break;
						}
					}

					// No child is named reserve[index], so the remaining items become a new chain
					// under hData.
					if (!chkreserveList)
					{
						InsertReserve(hData, reserve, photoCount, representativeCount, index);
					}
				}
				else if(index < reserve.Count())
				{
					//探した名前がhDataと一緒ならば（もう階層が無いので
					if (reserve[index] == hData.hierarchyName)
					{
						ret = true;
					}
					else
					{
						InsertReserve(hData, reserve, photoCount, representativeCount, index);
					}
				}
				else
				{
					// index is past the last reserve item, so the caller's node is the photo's own
					// node.
					ret = true;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
			}
			return ret;
		}

		/// <summary>
		/// 親の元へ木を追加する
		/// </summary>
		/// <param name="hData">親の木</param>
		/// <param name="hierarchyName">階層毎の名前</param>
		/// <returns>木</returns>
		private static HierarchyInfoData InsertIntoChildHierarchyData(HierarchyInfoData hData, string hierarchyName, int photoCount, int representativeCount)
		{
			// Wraps hData as the only child of a new node named hierarchyName. The new node gets
			// totals but no directlyBelow, because the photo lies below it, and its path is left
			// for the caller to set.
			var parentHierarchyData = InitHierarchyInfoData();
			parentHierarchyData.lowHierarchy = new List<HierarchyInfoData>();
			parentHierarchyData.hierarchyName = hierarchyName;
			parentHierarchyData.total += photoCount;
			parentHierarchyData.representativeTotal += representativeCount;
			parentHierarchyData.lowHierarchy.Add(hData);

			return parentHierarchyData;
		}

		/// <summary>
		/// 木の末端に分類項目を追加する
		/// </summary>
		/// <param name="hData">親の木</param>
		/// <param name="reserve">分類項目</param>
		private static void InsertReserve(HierarchyInfoData hData, string[] reserve, int photoCount, int representativeCount, int startIndex)
		{
			// Builds the chain for reserve[startIndex..] from the bottom up: the leaf, named after
			// the last item, carries directlyBelow, and each wrap adds a parent with totals only.
			if (reserve != null)
			{
				var reserveData = InitHierarchyInfoData();
				reserveData.lowHierarchy = new List<HierarchyInfoData>();
				reserveData.hierarchyName = reserve[reserve.Count() - 1];
				reserveData.total += photoCount;
				reserveData.directlyBelow += photoCount;
				reserveData.representativeTotal += representativeCount;
				reserveData.representativeDirectlyBelow += representativeCount;

				// Each pass sets the current node's path to hData's path extended to count + 1
				// reserve items, then wraps the node in the node for reserve[count - 1]. Example:
				// hData path [w, t, s], reserve [A, B, C] and startIndex 0 give C the path [w, t,
				// s, A, B, C] and B the path [w, t, s, A, B], and the loop stops with A on top.
				for (var count = reserve.Count() - 1; count > startIndex; count--)
				{
					// Array.Resize assigns a new array to reserveData.path whenever the length
					// changes, which detaches it from hData.path before Array.Copy writes into it.
					reserveData.path = hData.path;
					Array.Resize<string>(ref reserveData.path, count + 1 + RESERVE_INDEX);
					Array.Copy(reserve, 0, reserveData.path, RESERVE_INDEX, count + 1);

					reserveData = InsertIntoChildHierarchyData(reserveData, reserve[count - 1], photoCount, representativeCount);
				}

				//ここから
				reserveData.path = hData.path;
				// The top node keeps hData's path entries and adds reserve[startIndex] at position
				// RESERVE_INDEX + startIndex; in the example, A becomes [w, t, s, A].
				Array.Resize<string>(ref reserveData.path, RESERVE_INDEX + 1 + startIndex);
				Array.Copy(reserve, startIndex, reserveData.path, RESERVE_INDEX + startIndex, 1);
				// Only hData's child list changes here; hData's own counts are left to the caller.
				hData.lowHierarchy.Add(reserveData);
			}
		}

        /// <summary>
        /// 種別の直下から分類項目まで探索し、ノードを返す
        /// </summary>
        /// <returns>戻る木のノード</returns>
		private static HierarchyInfoData InsertSubdivision(string workType, string type, string subdivision, string[] reserve, int representativeCount, int add)
		{
			// Creates a subdivision node with path [workType, type, subdivision] that holds one
			// photo's counts; it takes representativeCount before add, while InsertReserve takes
			// the photo count first.
			var subdivisionData = InitHierarchyInfoData();
			subdivisionData.lowHierarchy = new List<HierarchyInfoData>();

			//subdivision入れ込む
			subdivisionData.hierarchyName = subdivision;

			Array.Resize(ref subdivisionData.path, 3);
			subdivisionData.path[0] = workType;
			subdivisionData.path[1] = type;
			subdivisionData.path[2] = subdivision;

			// With reserve items, the photo goes to the leaf of a new chain starting at
			// reserve[0], so the subdivision itself gets only totals.
			if(reserve != null)
			{
				InsertReserve(subdivisionData, reserve, add, representativeCount, 0);
			}
			else
			{
				subdivisionData.directlyBelow += add;
				subdivisionData.representativeDirectlyBelow += representativeCount;
			}
			subdivisionData.total += add;
			subdivisionData.representativeTotal += representativeCount;
			return subdivisionData;
		}

        /// <summary>
        /// 作業名の直下から分類項目まで探索し、ノードを返す
        /// </summary>
        /// <returns>戻る木のノード</returns>
		private static HierarchyInfoData InsertType(string workType, string type, string subdivision, string[] reserve, int representativeCount, int add)
		{
			// Creates a type node with path [workType, type]. If a subdivision is given, it adds a
			// child from InsertSubdivision; otherwise the photo counts directly below the type and
			// reserve is not used.
			var typeData = InitHierarchyInfoData();
			typeData.lowHierarchy = new List<HierarchyInfoData>();

			//type入れ込む
			typeData.hierarchyName = type;
			typeData.total += add;
			typeData.representativeTotal += representativeCount;
			
			if (!string.IsNullOrEmpty(subdivision))
			{
				typeData.lowHierarchy.Add(
					InsertSubdivision(
						workType,
						type,
						subdivision,
						reserve,
						representativeCount,
						add));

			}
			else
			{
				typeData.directlyBelow += add;
				typeData.representativeDirectlyBelow += representativeCount;
			}

			// InitHierarchyInfoData starts path as an empty array, so Resize grows it to exactly
			// the two names.
			Array.Resize(ref typeData.path, 2);
			typeData.path[0] = workType;
			typeData.path[1] = type;

			return typeData;
		}

        /// <summary>
        /// 素直下から分類項目まで探索し、ノードを返す
        /// </summary>
        /// <returns>戻る木のノード</returns>
		private static HierarchyInfoData InsertWorkType(string workType, string type, string subdivision, string[] reserve, int representativeCount, int add)
		{
			// Top of a new branch for a photo whose work type is not yet in the tree: it nests
			// InsertType when a type is present, and otherwise counts the photo directly below the
			// work type.
			var workData = InitHierarchyInfoData();
			workData.lowHierarchy = new List<HierarchyInfoData>();
			if (!string.IsNullOrEmpty(type))
			{
				workData.lowHierarchy.Add(
					InsertType(
						workType,
						type,
						subdivision,
						reserve,
						representativeCount,
						add));
			}
			else
			{
				workData.directlyBelow += add;
				workData.representativeDirectlyBelow += representativeCount;
			}
			workData.hierarchyName = workType;
			workData.total += add;
			workData.representativeTotal += representativeCount;

			// The path holds only the work type; lower levels set their own longer paths.
			Array.Resize(ref workData.path, 1);
			workData.path[0] = workType;

			return workData;
		}

        /// <summary>
        /// 木を初期化する
        /// </summary>
		private static HierarchyInfoData InitHierarchyInfoData()
		{
			// path starts as an empty array so that Array.Resize and Array.Copy can extend it;
			// lowHierarchy starts null, and every caller here assigns a new list before adding
			// children.
			var hierarchyInfoData = new HierarchyInfoData();
			hierarchyInfoData.hierarchyName = null;
			hierarchyInfoData.path = new string[0];
			hierarchyInfoData.lowHierarchy = null;
			hierarchyInfoData.total = 0;
			hierarchyInfoData.directlyBelow = 0;
			hierarchyInfoData.representativeTotal = 0;
			hierarchyInfoData.representativeDirectlyBelow = 0;
			return hierarchyInfoData;
		}

        /// <summary>
        /// 検索処理
        /// </summary>
		private static bool ChkSearchText(PictureInfomationDao pInfo, string searchText)
		{
			var ret = false;
			// Searches by reflection over the photo's public properties, so any property of a
			// handled type takes part; the first property with a hit ends the search.
			var properties = pInfo.GetType().GetProperties();

			try
			{
				foreach (PropertyInfo property in properties)
				{
					if (property.PropertyType.Name == "String")
					{
						// string.Contains is an ordinal, case-sensitive substring test; a null
						// value is compared as "".
						if ((property.GetValue(pInfo) ?? "").ToString().Contains(searchText))
						{
							ret = true;
						}
					}
					else if (property.PropertyType.Name == "String[]")
					{
						// Each item of a string-array property is tested the same way.
						var addClassification = (string[])property.GetValue(pInfo);
						foreach (string item in addClassification)
						{
							if (item.Contains(searchText))
							{
								ret = true;
							}
						}
					}
					else if (property.PropertyType.Name == "Int32")
					{
						// Integer properties are never searched.
						continue;
					}
					else
					{
						if (property.GetValue(pInfo) == null)
						{
							continue;
						}
						// Any other non-null value is searched property by property through
						// ChkSearchTextIn; array values are treated as AdditionalInfomationDao
						// arrays, and each element is searched.
						if (!property.GetValue(pInfo).GetType().IsArray)
						{
							ret = ChkSearchTextIn(property.GetValue(pInfo), searchText);
						}
						else
						{
							var objs = (AdditionalInfomationDao[])property.GetValue(pInfo);
							foreach (AdditionalInfomationDao obj in objs)
							{
								if (ChkSearchTextIn(obj, searchText))
								{
									ret = true;
								}
							}
						}
					}
					// Returning on the first hit ends the search, so later properties are not
					// examined.
					if (ret)
					{
						return ret;
					}
				}
			}
			catch (Exception e)
			{
				// Exceptions are written to the console, and the result found so far is returned.
				Console.WriteLine(e.StackTrace);
			}
			return ret;
		}

        /// <summary>
        /// 検索処理
        /// </summary>
		private static bool ChkSearchTextIn(object obj, string searchText)
		{
			var ret = false;
			// Recursive counterpart for nested objects: string properties are tested directly,
			// string arrays item by item, and any other property value is searched recursively.
			var properties = obj.GetType().GetProperties();

			foreach (PropertyInfo property in properties)
			{
				if (property.PropertyType.Name == "String")
				{
					// SerialNumber is skipped, so text found only there never counts as a hit.
					if (property.Name == "SerialNumber")
					{
						continue;
					}
					if ((property.GetValue(obj) ?? "").ToString().Contains(searchText))
					{
						ret = true;
						return ret;
					}
				}
				else if (property.PropertyType.Name == "String[]")
				{
					if (property.GetValue(obj) == null)
					{
						continue;
					}
					if (!property.GetValue(obj).GetType().IsArray)
					{
						ret = ChkSearchTextIn(property.GetValue(obj), searchText);
					}
					else
					{
						var addClassification = (string[])property.GetValue(obj);
						foreach (string item in addClassification)
						{
							if (item.Contains(searchText))
							{
								ret = true;
							}
						}
					}
				}
				else
				{
					// Any other property type recurses into its value's own public properties.
					ret = ChkSearchTextIn(property.GetValue(obj), searchText);
				}
				if (ret)
				{
					return ret;
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns the photos for the selected node and tab as a deferred query. The caller
		/// enumerates it again each time it counts or loops, so every filter below runs on each
		/// enumeration. When the configuration is not DIRECTLY_BELOW, the Under flag is also set on
		/// the shared photo objects while this runs.
		/// </summary>
		private static IEnumerable<PictureInfomationDao> Search_SelectHierarchy(
			PhotodataDao photodata_xml,
			int selectTabIndex,
			string nodeWorkType,
			string nodeType,
			string nodeSubdivision,
			string[] nodeReserve,
			int picRepresentative,
			bool MediaFilter,
			string MediaNumber,
			OPTION_PHOTOBOX_CONFIGURATION photoBoxConfiguration,
			string[][] ArrayClass)
		{
			// Filters are chained onto searched_Box in a fixed order: node levels, representative
			// flag, tab classification, reserve items, then media number.
			IEnumerable<PictureInfomationDao> searched_Box;

			// 選択フォルダ内の写真データを抽出
			if(photoBoxConfiguration == OPTION_PHOTOBOX_CONFIGURATION.DIRECTLY_BELOW)
			{
				// picRepresentative is 1 only in REPRESENTATIVE mode, and in that case
				// RepresentativePhoto must also be "1".
				if (picRepresentative.ToString() == "1")
				{
					// DIRECTLY_BELOW compares all three levels for equality, so a node with a null
					// level matches only photos whose level is also null.
					searched_Box = from i in photodata_xml.PictureInfomation where
									(i.ShootingTypeClassification.WorkType == nodeWorkType) &&
									(i.ShootingTypeClassification.Type == nodeType) &&
									(i.ShootingTypeClassification.Subdivision == nodeSubdivision) &&
									(i.RepresentativePhoto == picRepresentative.ToString())
								   select i;
				}
				else
				{
					searched_Box = from i in photodata_xml.PictureInfomation where
									(i.ShootingTypeClassification.WorkType == nodeWorkType) &&
									(i.ShootingTypeClassification.Type == nodeType) &&
									(i.ShootingTypeClassification.Subdivision == nodeSubdivision)
								   select i;
				}
			}
			else
			{
				// Outside DIRECTLY_BELOW, IsTarget matches whole subtrees, where an empty node
				// level matches any value.
				if (picRepresentative.ToString() == "1")
				{
					// 現在のノードに登録されている写真を"配下に無い"(False)に
					searched_Box = from i in photodata_xml.PictureInfomation where
									IsTarget(i, nodeWorkType, nodeType, nodeSubdivision) &&
									(i.RepresentativePhoto == picRepresentative.ToString())
								   select i;
				}
				else
				{
					// 現在のノードに登録されている写真を"配下に無い"(False)に
					searched_Box = from i in photodata_xml.PictureInfomation where
									IsTarget(i, nodeWorkType, nodeType, nodeSubdivision)
								   select i;
				}

				// 全写真を配下ではない(False)に設定するので現在のノードで配下に無いを設定した写真は再度(Ture)にする
				foreach (var p in searched_Box)
				{
					// The foreach runs the query now, so Under is set before this method returns;
					// every photo the query selected is marked first.
					p.Under = true;
				}

				// Photos exactly at the node are then set back to false, leaving Under true only
				// for photos from lower levels.
				if (picRepresentative.ToString() == "1")
				{
					// 選択しているノードで配下にない写真を配下(True)にマーキング
					//※条件：タブで指定された分類項目と作業名・Type・Subdivision、Reserveが一致する写真
					var remain = from i in photodata_xml.PictureInfomation where
									(i.ShootingTypeClassification.WorkType == nodeWorkType) &&
									(i.ShootingTypeClassification.Type == nodeType) &&
									(i.ShootingTypeClassification.Subdivision == nodeSubdivision) &&
									(i.RepresentativePhoto == picRepresentative.ToString())
								 select i;
					foreach (var p in remain)
					{
						p.Under = false;
					}
				}
				else
				{
					var remain = from i in photodata_xml.PictureInfomation where
									(i.ShootingTypeClassification.WorkType == nodeWorkType) &&
									(i.ShootingTypeClassification.Type == nodeType) &&
									(i.ShootingTypeClassification.Subdivision == nodeSubdivision)
								 select i;

					foreach (var p in remain)
					{
						p.Under = false;
					}
				}
			}

			// 選択された分類項目の写真を抽出
			if(ArrayClass[0][selectTabIndex] != null && ArrayClass[0][selectTabIndex] != "")
			{
				// Tab classification filter: a non-empty value needs an exact match, "" keeps
				// empty or unlisted classifications, and null keeps everything.
				searched_Box = from i in searched_Box where
								(i.ShootingTypeClassification.PhotoClassification == ArrayClass[0][selectTabIndex])
							   select i;
			}
			else if(ArrayClass[0][selectTabIndex] == "")
			{
				searched_Box = from i in searched_Box where
								(!ArrayClass[0].Contains(i.ShootingTypeClassification.PhotoClassification) ||
								 i.ShootingTypeClassification.PhotoClassification == null ||
								 i.ShootingTypeClassification.PhotoClassification == "")
							   select i;
			}

			// With DIRECTLY_BELOW, a node shows only photos whose reserve items equal the node's
			// exactly.
			// With no reserve node selected, only photos with no reserve items are shown.
			if (photoBoxConfiguration == OPTION_PHOTOBOX_CONFIGURATION.DIRECTLY_BELOW)
			{
				if (nodeReserve == null)
				{
					searched_Box = from i in searched_Box where
										i.ShootingTypeClassification.ClassificationReserve == null
								   select i;
				}
				else
				{
					searched_Box = from i in searched_Box where
										i.ShootingTypeClassification.ClassificationReserve != null &&
										i.ShootingTypeClassification.ClassificationReserve.SequenceEqual(nodeReserve)
								   select i;
				}
			}
			else
			{
				// 全写真（配下にあるかないか含めて）を配下にない状態に設定する
				if (nodeReserve != null)
				{
					// With a reserve node selected, the photos still in the set are marked Under
					// first, and those whose reserve equals the node's are reset; these loops run
					// the chained query at this point.
					foreach (var p in searched_Box)
					{
						p.Under = true;
					}

					//削る
					var remain = from i in searched_Box where
								i.ShootingTypeClassification.ClassificationReserve != null &&
								i.ShootingTypeClassification.ClassificationReserve.SequenceEqual(nodeReserve)
								 select i;

					foreach (var p in remain)
					{
						p.Under = false;
					}

					// Keeps photos whose reserve starts with the node's items. Example: node [A]
					// keeps [A] and [A, B] but not [B].
					searched_Box = from i in searched_Box where
									i.ShootingTypeClassification.ClassificationReserve != null &&
									i.ShootingTypeClassification.ClassificationReserve.Count() >= nodeReserve.Count() &&
									i.ShootingTypeClassification.ClassificationReserve.Take(nodeReserve.Count()).SequenceEqual(nodeReserve)
								   select i;
				}
			}

			// Media filtering comes last and needs an exact MediaNumber match.
			if (MediaFilter)
			{
				searched_Box = from i in searched_Box where
								i.PhotoFileInformation.MediaNumber == MediaNumber
							   select i;
			}

			// The returned query is still deferred, and enumerating it later does not touch Under.
			return searched_Box;
		}

		/// <summary>
		/// Subtree test used outside DIRECTLY_BELOW that checks only the levels the node names,
		/// from the top down. Example: node (W, null, null) matches every photo with work type W,
		/// and an empty node work type matches all photos.
		/// </summary>
		private static bool IsTarget(PictureInfomationDao data, string nodeWorkType, string nodeType, string nodeSubdivision)
		{
			bool isTarget;

			if (!string.IsNullOrEmpty(nodeWorkType))
			{
				if (!string.IsNullOrEmpty(nodeType))
				{
					if(!string.IsNullOrEmpty(nodeSubdivision))
					{
						isTarget =
							data.ShootingTypeClassification.WorkType == nodeWorkType &&
							data.ShootingTypeClassification.Type == nodeType &&
							data.ShootingTypeClassification.Subdivision == nodeSubdivision;
					}
					else
					{
						isTarget =
							data.ShootingTypeClassification.WorkType == nodeWorkType &&
							data.ShootingTypeClassification.Type == nodeType;
					}
				}
				else
				{
					isTarget = data.ShootingTypeClassification.WorkType == nodeWorkType;
				}
			}
			else
			{
				isTarget = true;
			}
			return isTarget;
		}
		#endregion
	}
}
