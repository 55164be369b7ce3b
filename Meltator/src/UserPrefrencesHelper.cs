using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace Meltator
{
    /// <summary>
    /// Stores recent-item history per user in one XML file, with a separate cap for each item type.
    /// </summary>
    public static class UserPrefrencesHelper
    {
        #region Membership

        private static String PrefrenceFileDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\InstallAce\";
        private static String PrefrenceFileName = "UserSettings.xml";

        private static int HistoryAllowed_SolutionFiles = 5;
        

        private static int HistoryAllowed_SolutionFilePackages = 5;

        private static int HistoryAllowed_SolutionDir = 1;
        #endregion

        #region Properties

        public static Boolean IsUserSettingsFileExists
        {
            get 
            {
                try
                {
                    return File.Exists(UserSettingsFilePath);
                }
                catch (Exception)
                {
                    // Any error while checking is treated as a missing file.
                    return false;
                }
            }
        }

        public static String UserSettingsFilePath
        {
            get { return Path.Combine(PrefrenceFileDir, PrefrenceFileName);}
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns index-to-value pairs for one item type, in index order. Returns null when there
        /// is no settings file or it cannot be read, and an empty list when the file holds no
        /// entries of that type.
        /// </summary>
        public static SortedList GetLastAccessedItems(LastAccessItemTypes _itemType)
        {
            UserPrefrences upref = null;
            String itemType = _itemType.ToString();
            SortedList lst = null;

            try
            {
                if (!IsUserSettingsFileExists)
                    return null;
                
                upref = new UserPrefrences();
                upref.ReadXml(UserSettingsFilePath);

                lst = new SortedList();

                foreach (UserPrefrences.LastAccessedItemsRow row in upref.LastAccessedItems.Rows)
                {
                    if (row.ItemType != itemType)
                        continue;

                    // When an index appears twice, the first row read wins.
                    if (lst.ContainsKey(row.ItemIndex))
                        continue;
                    
                    lst.Add(row.ItemIndex, row.ItemValue);
                }

                return lst;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                upref = null;
            }
        }

        public static void AddLastAccessedItem(LastAccessItemTypes _itemType, String _itemValue)
        {
            UserPrefrences upref = null;
            UserPrefrences.LastAccessedItemsRow lastItemRow = null;
            SortedList itemsList = null;
            int HistoryAllowed = 0;

            String itemType = _itemType.ToString();
            String existingItemValue = "";
            
            try
            {
                upref = new UserPrefrences();

                
                if (IsUserSettingsFileExists)
                    upref.ReadXml(UserSettingsFilePath);
                
                itemsList = new SortedList();

                //Step 1: Process existing values.
                UserPrefrences.LastAccessedItemsRow row = null;
                for (int ri = 0; ri < upref.LastAccessedItems.Rows.Count; ri++)
                {
                    row = (UserPrefrences.LastAccessedItemsRow)upref.LastAccessedItems.Rows[ri];

                    if (row.ItemType != itemType)
                        continue;


                    // The SortedList is keyed by ItemIndex, so old entries come out in index
                    // order. A later row is dropped if its index or its value has already been
                    // seen.
                    if (!itemsList.ContainsKey(row.ItemIndex) && !itemsList.ContainsValue(row.ItemValue))
                        itemsList.Add(row.ItemIndex, row.ItemValue);

                    
                    upref.LastAccessedItems.Rows.Remove(row);
                    // Remove takes the row out of Rows outright, whatever its state, and the next
                    // row moves down into this index. Stepping back makes sure that row is not
                    // skipped.
                    ri--;
                }

                

                // This commits any pending changes, so the table holds only the rows this method adds
                // back and rows of other item types.
                upref.LastAccessedItems.AcceptChanges();

                
                //Step 2: Determine the number of items to be saved for this item type.
                if (_itemType == LastAccessItemTypes.SolutionFile)
                    HistoryAllowed = HistoryAllowed_SolutionFiles;
                else if (_itemType == LastAccessItemTypes.SolutionPackageFile)
                    HistoryAllowed = HistoryAllowed_SolutionFilePackages;
                else if (_itemType == LastAccessItemTypes.SolutionDir)
                    HistoryAllowed = HistoryAllowed_SolutionDir;


                

                //Step 3: Add the new item
                lastItemRow = upref.LastAccessedItems.NewLastAccessedItemsRow();
                // The new entry always takes index 1, so it reads back first. Older entries are
                // renumbered from 2.
                lastItemRow.ItemIndex = 1;
                lastItemRow.ItemValue = _itemValue;
                lastItemRow.ItemType = _itemType.ToString();
                upref.LastAccessedItems.AddLastAccessedItemsRow(lastItemRow);
                lastItemRow.AcceptChanges();

                //Step 4: Add the old items.
                int Index = 1;
                // Index counts the new entry, so with a cap of 5 old entries get indices 2 to 5,
                // giving 5 in all. A cap of 0 means an item type without a cap, and then every old
                // entry is kept.
                for (int i = 0; i < itemsList.Count; i++)
                {
                    // Entries equal to the new value are skipped without using up an index, which
                    // moves a reopened item to the front.
                    existingItemValue = ZHelperRoutines.NullObjToString(itemsList.GetByIndex(i));

                    //Skip if, the item to be added is the same as that of the already added item.
                    if (existingItemValue == _itemValue)
                        continue;

                    //Stop adding the items, once the maximum number is reached
                    if (HistoryAllowed > 0 && Index >= HistoryAllowed)
                        break;

                    lastItemRow = upref.LastAccessedItems.NewLastAccessedItemsRow();
                    lastItemRow.ItemIndex = ++Index;
                    lastItemRow.ItemValue = existingItemValue;
                    lastItemRow.ItemType = _itemType.ToString();
                    upref.LastAccessedItems.AddLastAccessedItemsRow(lastItemRow);
                    lastItemRow.AcceptChanges();
                }


              
                

                //Step 5: Save the file

                if (!Directory.Exists(PrefrenceFileDir))
                    Directory.CreateDirectory(PrefrenceFileDir);
                
                upref.WriteXml(UserSettingsFilePath);
                // Dispose runs only on success. On failure the set is just dropped.
                upref.Dispose();
            }
            catch (Exception ex_UserSettingsFileSave)
            {
                // Failures are only logged. The history is then left as it was on disk.
                ZHelperRoutines.LogException(ex_UserSettingsFileSave);
            }
            finally
            {
                upref = null;
                itemsList = null;
                lastItemRow = null;
            }

        }
        #endregion
    }
}
