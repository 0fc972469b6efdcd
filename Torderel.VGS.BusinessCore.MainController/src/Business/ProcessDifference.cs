using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    ///   Differenzbildung Prozesse
    /// </summary>
    /////////////////////////////////////////////////////////////////////////////////////////////
    public class ProcessDifference
    {
        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Constructor
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        public ProcessDifference(IProcess processVer1, IProcess processVer2)
        {
            // The two fields point at the same process objects the caller passed in, so everything
            // below changes the caller's processes in place.
            originalProcessVersion1 = processVer1;
            originalProcessVersion2 = processVer2;

            // bring process in normalized form, so that comparision works better
            // return processes with same reference objects
            originalProcessVersion1 = EliminateCrlFinRtf(originalProcessVersion1);
            // This normalizes the text in place and hands back the same object, so
            // originalProcessVersionN and the passed process stay one instance.
            originalProcessVersion2 = EliminateCrlFinRtf(originalProcessVersion2);

            // eliminate head / summary activity from comparision 
            // --> otherwise you will ever find changed blocks because of Summary Change from Version to other version
            processVersion1 = EliminateHead(processVer1, out headActivityProcessVersion1);
            // EliminateHead takes the head out of that same instance, so processVersionN and
            // originalProcessVersionN share one activity list without the summary until
            // BuildVersionForOutput refills it.
            processVersion2 = EliminateHead(processVer2, out headActivityProcessVersion2);
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Starte die Differenzbildung zwischen 2 Versionen eines Prozesses 
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        public ReadOnlyCollection<IProcess> StartToDiff()
        {
            // Each step reads the lists filled by the one before it. The lists are fields and are
            // never cleared, so call StartToDiff only once per instance.
            this.BuildBlocks();
            this.BuildNormalizedLists();
            this.BuildVersionForOutput();

            // The activity lists now follow the side-by-side output order, including empty
            // placeholder rows, so recalculation runs only after that order is set.
            this.originalProcessVersion1.RecalcActivities();
            this.originalProcessVersion2.RecalcActivities();

            // This runs after RecalcActivities, so the text carries the activity numbers that
            // exist after recalculation.
            this.WriteModifyTexts();

            // Index 0 is the left version and index 1 the right version. Both are the caller's
            // objects, rearranged.
            return new List<IProcess> { this.originalProcessVersion1, this.originalProcessVersion2 }.AsReadOnly();
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Prüft ob Aktivität in beiden Versionen die gleiche Nachfolge-Aktivität hat
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        private static bool ActivityHasSameFollower(IActivityBase activity, IProcess process1, IProcess process2)
        {
            // GetNextActivity returns null when the activity is last in the process or missing
            // from it.
            IActivityBase followerActivity = GetNextActivity(activity, process1);
            IActivityBase followerActivity2 = GetNextActivity(activity, process2);

            // Reference equality is true here only when both are null or both sides hold the very
            // same activity object.
            if (followerActivity == followerActivity2) //Nachfolge-Aktivität existiert nicht, sind beide null
                return true;

            if (followerActivity == null && followerActivity2 != null || followerActivity != null && followerActivity2 == null)
                return false;

            // Activities from different versions count as the same step when their
            // ActivityUniqueID matches.
            if (followerActivity != null && followerActivity.ActivityUniqueID == followerActivity2.ActivityUniqueID)
                return true;


            return false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Fügt eine Modifikation für eine Aktivität hinzu, werden als Intellisense angezeigt
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        private static void AddModification(IActivityBase activity, string modification)
        {
            // Modifications is a set of flag names, so adding the same flag twice leaves one
            // entry.
            if (activity.Modifications == null)
                activity.Modifications = new System.Collections.Generic.HashSet<string>();
            if (!activity.Modifications.Contains(modification))
                activity.Modifications.Add(modification);
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Aufbau der Blöcke
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        private void BuildBlocks()
        {
            // Schritt 1) blockweise analysieren
            bool isFirstLoop = true;
            // Positions are 1-based, and 0 means the activity does not exist in that version. For
            // v1 A B C and v2 A B D C, the blocks are [A,B] at (1,1), [C] at (3,4), and [D] at
            // (0,3).
            int start1 = 0;
            int start2 = 0;
            BlockOfActivities block = null;
            foreach (IActivityBase eachActivity1 in processVersion1.ActivitiesBase)
            {
                start1++;            // Max. Blockstart bestimmen
                // start2 is overwritten on every call, but a block keeps only the value from the
                // activity that opened it.
                if (VersionContainsActivity(eachActivity1.ActivityUniqueID, processVersion2, out start2))
                {
                    // A shared run is still open. Later activities are appended to the block and
                    // keep its start positions.
                    if (isFirstLoop)
                    {
                        Guid firstKey = Guid.NewGuid();
                        block = new BlockOfActivities(start1, start2, firstKey);
                        block.AddActivity(eachActivity1);
                        isFirstLoop = false;
                    }
                    else
                        block.AddActivity(eachActivity1);

                    // Aktivität scheint noch im Block zu hängen
                    if (!ActivityHasSameFollower(eachActivity1, processVersion1, processVersion2) || GetNextActivity(eachActivity1, processVersion1) == null) //beachte Nachfolge in processVersion1! 
                    {
                        // The run ends when the next step differs between the versions or when
                        // version 1 has no next step. Only the follower in version 1 decides the
                        // "last" case.
                        this.InsertBlockByLength(block, this.linkedListOfBlocksVersion);
                        isFirstLoop = true;
                    }
                }
                else
                {
                    // An activity found only in version 1 becomes its own one-activity block with
                    // StartPositionVersion2 = 0.
                    Guid newBlock1 = Guid.NewGuid();
                    block = new BlockOfActivities(start1, start2, newBlock1);
                    block.AddActivity(eachActivity1);

                    // A removed activity also closes any open run, so the next shared activity
                    // starts a new block.
                    this.InsertBlockByLength(block, this.linkedListOfBlocksVersion);

                    isFirstLoop = true;
                }
            }

            start2 = 0;
            foreach (IActivityBase eachActivity2 in processVersion2.ActivitiesBase)
            {
                start2++;

                // The first loop already placed activities present in both versions, so only
                // activities that exist only in version 2 are added here. start1 is set to 0 by
                // the failed lookup.
                if (VersionContainsActivity(eachActivity2.ActivityUniqueID, processVersion1, out start1) == false) // neuer Block nur in Version 2
                {
                    Guid newBlock2 = Guid.NewGuid();
                    block = new BlockOfActivities(start1, start2, newBlock2);
                    block.AddActivity(eachActivity2);
                    this.InsertBlockByLength(block, this.linkedListOfBlocksVersion);
                }
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        ///<summary>
        ///  normalize the list for right output
        ///  --> 
        ///    1) first step - insert all blocks with same starting point and can be inserted at same level ==> linkedListOfBlocksVersionLeft and linkedListOfBlocksVersionRight
        ///    2) second step - all blocks with cross level ==> linkedListOfBlocksCrossLevel ==> insert manually as empty line in lists linkedListOfBlocksVersionLeft and linkedListOfBlocksVersionRight
        ///  </summary>
        /////////////////////////////////////////////////////////////////////////////////////////////
        private void BuildNormalizedLists()
        {
            // step 1) build list for blocks that can be inserted at same level
            //  insert all blocks with same starting point and can be inserted at same level //==> linkedListOfBlocksVersionLeft and linkedListOfBlocksVersionRight
            foreach (BlockOfActivities block in this.linkedListOfBlocksVersion)
            {
                // The first block that fits, which is the longest one, anchors both columns. The
                // longest shared runs are placed before shorter ones can cross them.
                if (this.linkedListOfBlocksVersionLeft.Count == 0 && this.linkedListOfBlocksVersionRight.Count == 0 && this.CanBlockBeInsertedAtSameLevel(block))
                {
                    this.linkedListOfBlocksVersionLeft.AddFirst(block);
                    this.linkedListOfBlocksVersionRight.AddFirst(block);
                    continue;
                }

                // The same block object goes into both columns, so the two lists share it until
                // cross-level blocks add separate placeholders.
                if (this.CanBlockBeInsertedAtSameLevel(block))                      //  This elements are insertable along with other same-level elements and need not a levelchange
                {
                    InsertBlockByPosition(block, this.linkedListOfBlocksVersionLeft, true);
                    InsertBlockByPosition(block, this.linkedListOfBlocksVersionRight, false); // could also insert at last Position because processes are finished
                }
                else
                {
                    // having another block start in between means that this may be moved to the end of the process ==> level change
                    this.linkedListOfBlocksCrossLevel.AddLast(block);
                }
            }

            // set flags for cross level elements
            foreach (BlockOfActivities block in this.linkedListOfBlocksCrossLevel)
            {
                // Blocks with one position equal to 0 always end up here, because
                // CanBlockBeInsertedAtSameLevel rejects them.
                if (block.StartPositionVersion1 > 0 && block.StartPositionVersion2 == 0)
                    block.Action = "Remove";
                if (block.StartPositionVersion1 == 0 && block.StartPositionVersion2 > 0)
                    block.Action = "Insert";
                // A block in both versions ends up here only when it crosses an already placed
                // block, so it counts as moved.
                if (block.StartPositionVersion1 > 0 && block.StartPositionVersion2 > 0 && block.StartPositionVersion1 >= block.StartPositionVersion2)
                    block.Action = "ModifyStructure";
                if (block.StartPositionVersion1 > 0 && block.StartPositionVersion2 > 0 && block.StartPositionVersion1 < block.StartPositionVersion2)
                    block.Action = "ModifyStructure";
            }

            // step 2) insert all blocks with issue cross level ==> linkedListOfBlocksCrossLevel ==> insert manually as empty line in lists linkedListOfBlocksVersionLeft and linkedListOfBlocksVersionRight
            foreach (BlockOfActivities block in this.linkedListOfBlocksCrossLevel)
            {
                // A block in version 1 goes into the left column. A placeholder of the same length
                // goes at the same row in the right column, so both columns keep equal row counts.
                if (block.StartPositionVersion1 != 0)
                {
                    // Index 0 means the block was appended. InsertBlockBeforeBlockWithIndex then
                    // appends the placeholder as well.
                    int indexOfInsertPosition = InsertBlockByPosition(block, this.linkedListOfBlocksVersionLeft, true); // insert in Version 1
                    InsertBlockBeforeBlockWithIndex(this.CreateEmptyBlock(block, -1, -1), this.linkedListOfBlocksVersionRight, indexOfInsertPosition); // insert empty block in version 2
                }

                // A moved block has both positions set and runs through both branches. It appears
                // in each column with a placeholder opposite it.
                if (block.StartPositionVersion2 != 0)
                {
                    int indexOfInsertPosition = InsertBlockByPosition(block, this.linkedListOfBlocksVersionRight, false); // insert block in Version 2
                    InsertBlockBeforeBlockWithIndex(this.CreateEmptyBlock(block, -1, -1), this.linkedListOfBlocksVersionLeft, indexOfInsertPosition); // insert empty block in version 1
                }
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Aufbau der Listen aus Blöcken die als Ausgabe-Versionen vor sich kommen</summary>
        /////////////////////////////////////////////////////////////////////////////////////////////
        private void BuildVersionForOutput()
        {
            // These temporary processes keep the activity objects the versions had before they are
            // emptied below. That lets the lookups still find them after the lists are cleared.
            IProcess paramCopyOfOriginalProcessVersion1 = new Process();
            IProcess paramCopyOfOriginalProcessVersion2 = new Process();

            foreach (IActivityBase activity in this.originalProcessVersion1.ActivitiesBase)
                paramCopyOfOriginalProcessVersion1.ActivitiesBase.Add(activity);

            foreach (IActivityBase activity in this.originalProcessVersion2.ActivitiesBase)
                paramCopyOfOriginalProcessVersion2.ActivitiesBase.Add(activity);

            // The output list starts with the head again, which was kept out of the block
            // comparison, and then follows the left column's row order.
            this.originalProcessVersion1.ActivitiesBase.Clear();
            if (this.headActivityProcessVersion1 != null)
                this.originalProcessVersion1.ActivitiesBase.Add(headActivityProcessVersion1);

            this.originalProcessVersion2.ActivitiesBase.Clear();
            if (this.headActivityProcessVersion2 != null)
                this.originalProcessVersion2.ActivitiesBase.Add(headActivityProcessVersion2);

            foreach (BlockOfActivities blockRight in this.linkedListOfBlocksVersionLeft)
            {
                string action = "";
                foreach (IActivityBase activity in blockRight.Activities)
                {
                    // All activities of a block carry the block's action. The default "  " is not
                    // empty, so it passes through unchanged.
                    if (string.IsNullOrEmpty(action))
                        action = blockRight.Action;

                    IActivityBase processVersion1Activity = activity;

                    // Umsetzung der leeren Line ("    ") s.a. CreateEmptyBlock ...
                    if (!activity.IsEmptyActivity)
                        processVersion1Activity = FindOriginalActivity(activity, paramCopyOfOriginalProcessVersion1);

                    // A row whose activity is not found in the temporary process is dropped.
                    if (processVersion1Activity != null)
                    {
                        processVersion1Activity.ActivityModifyAction = action;
                        this.originalProcessVersion1.ActivitiesBase.Add(processVersion1Activity);
                    }
                }
            }

            // Make right Version
            foreach (BlockOfActivities blockRight in this.linkedListOfBlocksVersionRight)
            {
                string action = "";
                foreach (IActivityBase activity in blockRight.Activities)
                {
                    if (string.IsNullOrEmpty(action))
                        action = blockRight.Action;

                    IActivityBase processVersion2Activity = activity;

                    // Umsetzung der leeren Line ("    ") s.a. CreateEmptyBlock ...
                    if (!activity.IsEmptyActivity)
                        processVersion2Activity = FindOriginalActivity(activity, paramCopyOfOriginalProcessVersion2);

                    if (processVersion2Activity != null)
                    {
                        processVersion2Activity.ActivityModifyAction = action;
                        // Inserted or removed steps have no counterpart in version 1, so their
                        // attributes are not compared.
                        if (processVersion2Activity.ActivityModifyAction != "Insert" &&
                            processVersion2Activity.ActivityModifyAction != "Remove")
                           { this.SetModifiedAttributes(processVersion2Activity, paramCopyOfOriginalProcessVersion1); }
                        this.originalProcessVersion2.ActivitiesBase.Add(processVersion2Activity);
                    }
                }
            }

            // The heads were kept out of the block comparison, so their attribute changes are
            // checked separately here.
            if (this.headActivityProcessVersion1 != null && this.headActivityProcessVersion2 != null)
                SetModifiedAttributes(this.headActivityProcessVersion2, this.headActivityProcessVersion1);

            // Output for tests
            foreach (BlockOfActivities blockRight in this.linkedListOfBlocksVersionLeft)
            {
                bool isFirstLoop = true;
                foreach (IActivityBase activity in blockRight.Activities)
                {
                    string output = activity.ActivityNr + ", " + (activity.ActivityName ?? "").PadRight(20) + blockRight.Action.PadRight(20);
                    if (isFirstLoop)
                        output = output + " - StartPosition: " + blockRight.StartPositionVersion1;
                    isFirstLoop = false;
                }
            }

            foreach (IActivityBase activity in this.originalProcessVersion1.ActivitiesBase)
            {
                // Display code can rely on these three texts not being null. Placeholders and the
                // head go through the same step.
                if (string.IsNullOrEmpty(activity.ActivityNr))
                    activity.ActivityNr = "";
                if (string.IsNullOrEmpty(activity.ActivityName))
                    activity.ActivityName = "";
                if (string.IsNullOrEmpty(activity.ActivityModifyAction))
                    activity.ActivityModifyAction = "";
            }

            foreach (BlockOfActivities blockRight in this.linkedListOfBlocksVersionRight)
            {
                bool isFirstLoop = true;
                foreach (IActivityBase activity in blockRight.Activities)
                {
                    string output = activity.ActivityNr + ", " + (activity.ActivityName ?? "").PadRight(20) + blockRight.Action.PadRight(20);
                    if (isFirstLoop)
                        output = output + " - StartPosition: " + blockRight.StartPositionVersion2;
                    isFirstLoop = false;
                }
            }

            foreach (IActivityBase activity in this.originalProcessVersion2.ActivitiesBase)
            {
                if (string.IsNullOrEmpty(activity.ActivityNr))
                    activity.ActivityNr = "";
                if (string.IsNullOrEmpty(activity.ActivityName))
                    activity.ActivityName = "";
                if (string.IsNullOrEmpty(activity.ActivityModifyAction))
                    activity.ActivityModifyAction = "";
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        ///<summary>
        ///  check if block can be insert on same level. Need Levelchange if it is not the case.  <br /></summary>
        /////////////////////////////////////////////////////////////////////////////////////////////
        private bool CanBlockBeInsertedAtSameLevel(BlockOfActivities block)
        {
            // A block that exists in only one version can never sit on a shared row.
            if (block.StartPositionVersion1 == 0 || block.StartPositionVersion2 == 0)
                return false;

            foreach (BlockOfActivities compareBlockRight in this.linkedListOfBlocksVersionLeft)
            {
                foreach (BlockOfActivities compareBlockLeft in this.linkedListOfBlocksVersionRight)
                {
                    // Only blocks present in both columns are compared, matched by Key.
                    if (compareBlockLeft.Key == compareBlockRight.Key)
                    {
                        // The block fits only if, for every placed block, it starts later in both
                        // versions or earlier in both. Placed (2,5) against block (3,4) crosses
                        // and returns false, while (3,6) fits.
                        if (block.StartPositionVersion1 <= compareBlockRight.StartPositionVersion1 || block.StartPositionVersion2 <= compareBlockRight.StartPositionVersion2)
                        {
                            if (block.StartPositionVersion1 >= compareBlockRight.StartPositionVersion1 || block.StartPositionVersion2 >= compareBlockRight.StartPositionVersion2)
                                return false;
                        }
                    }
                }
            }

            return true;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        ///<summary>
        ///  create empty Block for Linestructure</summary>
        /////////////////////////////////////////////////////////////////////////////////////////////
        private BlockOfActivities CreateEmptyBlock(BlockOfActivities block, int startPositionVersion1, int startPositionVersion2)
        {
            // Callers pass -1 as the start positions, which makes InsertBlockByPosition skip this
            // block when it looks for a slot.
            BlockOfActivities newBlock = new BlockOfActivities(startPositionVersion1, startPositionVersion2, Guid.NewGuid());

            // There is one placeholder per activity of the source block, so both columns keep the
            // same number of rows.
            for (int i = 0; i < block.Length; i++)
            {
                IActivityBase newAct = new ActivityBase
                {
                    ActivityNr = "0",
                    ActivityName = "LEERZEILE",
                    ActivityID = 0,
                    IsEmptyActivity = true,
                    ActivityType = (short)ActivityTypeEnum.EmptyActivity,
                };

                newBlock.Activities.Add(newAct);
            }

            return newBlock;
        }

        /// <summary>
        /// bring process in normalized form, so that comparison of processes works better.
        /// return processes with same reference objects
        /// </summary>
        /// <param name="process"></param>
        private static IProcess EliminateCrlFinRtf(IProcess process)
        {
            // The activities are changed in place, and the same process is returned.
            foreach (IActivityBase activity in process.ActivitiesBase)
            {
                if (activity.ActivityDetail != null)
                {
                    // Trailing spaces and line breaks inside RTF text would otherwise show up as
                    // changed detail or goal text between versions.
                    activity.ActivityDetail = activity.ActivityDetail.TrimEnd(' ');
                    if (activity.ActivityDetail.StartsWith(@"{\rtf1"))
                        activity.ActivityDetail = activity.ActivityDetail.Replace("\n", "");
                }

                if (activity.ActivityZielNutzen != null)
                {
                    activity.ActivityZielNutzen = activity.ActivityZielNutzen.TrimEnd(' ');
                    if (activity.ActivityZielNutzen.StartsWith(@"{\rtf1"))
                        activity.ActivityZielNutzen = activity.ActivityZielNutzen.Replace("\n", "");
                }
            }

            return process;
        }

        /// <summary>
        /// Eliminate head / summary activity from comparison 
        /// otherwise you will ever find changed blocks because of Summary Change from Version to other version
        /// </summary>
        /// <param name="originalProcess"></param>
        private static IProcess EliminateHead(IProcess originalProcess, out IActivityBase originalHeadActivity)
        {
            // Schritt 0 - head/summery of process - eliminate from comparison
            IActivityBase originalHead = originalProcess.ActivitiesBase.FirstOrDefault(activity => activity.ActivityType == (short)ActivityTypeEnum.Summary);
            // Only the first Summary activity is removed. With no Summary activity, the head is
            // null and the process is unchanged.
            if (originalHead != null)
                originalProcess.ActivitiesBase.Remove(originalHead);

            originalHeadActivity = originalHead;

            return originalProcess;
        }

        private static IActivityBase FindOriginalActivity(IActivityBase activity, IProcess originalProcess)
        {
            IActivityBase processActivity = null;
            foreach (IActivityBase nextActivity in originalProcess.ActivitiesBase)
            {
                // This returns the first activity with the same ActivityUniqueID, or null if there
                // is none.
                if (activity.ActivityUniqueID == nextActivity.ActivityUniqueID)
                {
                    processActivity = nextActivity;
                    break;
                }
            }
            return processActivity;
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Ermittelt den Folger der angegebenen Aktivität in einem Prozess
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        private static IActivityBase GetNextActivity(IActivityBase activity, IProcess process)
        {
            // get follower of activity for comparison
            IActivityBase result = null;
            bool isCurrentActivity = false;
            foreach (IActivityBase eachActivity in process.ActivitiesBase)
            {
                // This returns the entry right after the first match, or null if the activity is
                // last or missing.
                if (activity.ActivityUniqueID == eachActivity.ActivityUniqueID)
                    isCurrentActivity = true;
                else
                {
                    if (isCurrentActivity)
                    {
                        result = eachActivity;
                        break;
                    }
                }
            }
            return result;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   insert Block before block with special index</summary>
        ///<param name="block">block to insert</param>
        ///<param name="blockList">list to insert block into</param>
        ///<param name="indexToInsertBefore">index of block for insert</param>
        /////////////////////////////////////////////////////////////////////////////////////////////
        private static void InsertBlockBeforeBlockWithIndex(BlockOfActivities block, LinkedList<BlockOfActivities> blockList, int indexToInsertBefore)
        {
            int index = 0;
            LinkedListNode<BlockOfActivities> refNode = null;

            // indexToInsertBefore is 1-based. With 0, or with a value larger than the list, the
            // block is appended.
            if (indexToInsertBefore > 0)
                for (LinkedListNode<BlockOfActivities> curNode = blockList.First; curNode != null; curNode = curNode.Next)
                {
                    index++;
                    if (index == indexToInsertBefore)
                    {
                        refNode = curNode;
                        break;
                    }
                }

            if (refNode == null)
                blockList.AddLast(block);
            else
                blockList.AddBefore(refNode, new LinkedListNode<BlockOfActivities>(block));
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   insert Block at the right position in list
        /// </summary>
        ///<param name="block">block to insert</param>
        ///<param name="blockList">list to insert block into</param>
        /////////////////////////////////////////////////////////////////////////////////////////////
        private void InsertBlockByLength(BlockOfActivities block, LinkedList<BlockOfActivities> blockList)
        {
            // maxBlockLength records the longest block seen.
            if (block.Length > this.maxBlockLength)
                this.maxBlockLength = block.Length;

            LinkedListNode<BlockOfActivities> refNode = null;
            for (LinkedListNode<BlockOfActivities> curNode = blockList.First; curNode != null; curNode = curNode.Next)
            {
                // The list stays sorted by descending length. A block with equal length goes after
                // existing ones, so blocks of equal length keep the order in which they were
                // found.
                if (block.Length > curNode.Value.Length)
                {
                    refNode = curNode;
                    break;
                }
            }

            if (refNode == null)
                blockList.AddLast(block);
            else
                blockList.AddBefore(refNode, new LinkedListNode<BlockOfActivities>(block));
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   insert Block at the right position in list
        /// </summary>
        ///<param name="block">block to insert</param>
        ///<param name="blockList">list to insert block into</param>
        ///<param name="isLeftList">
        ///  true if it is LeftList (means StartPositionVersion1 should be higher)<br />
        ///  false if it is RightList (means StartPositionVersion2 should be higher)<br />
        ///</param>
        /// <returns>inserted at position (0 if appended at the end) </returns>
        /////////////////////////////////////////////////////////////////////////////////////////////
        private static int InsertBlockByPosition(BlockOfActivities block, LinkedList<BlockOfActivities> blockList, bool isLeftList)
        {
            int index = 0;
            LinkedListNode<BlockOfActivities> refNode = null;
            LinkedListNode<BlockOfActivities> curNode = blockList.First;

            while (curNode != null)
            {
                index++;
                // Placeholder blocks (-1) are counted in index but never used as a reference. This
                // keeps the returned index a true row position in the list.
                if (curNode.Value.StartPositionVersion1 == -1 || curNode.Value.StartPositionVersion2 == -1)
                {
                    curNode = curNode.Next;
                    continue;
                }

                if (isLeftList)
                {
                    // If a block starts at the same position as an existing one, it is inserted
                    // before it.
                    if (block.StartPositionVersion1 <= curNode.Value.StartPositionVersion1)
                    {
                        refNode = curNode;
                        break;
                    }
                }
                else
                {
                    if (block.StartPositionVersion2 <= curNode.Value.StartPositionVersion2)
                    {
                        refNode = curNode;
                        break;
                    }
                }

                curNode = curNode.Next;
            }

            if (refNode == null)
            {
                // A value of 0 signals an append. Otherwise the value is the 1-based position of
                // the node that now follows the block.
                index = 0;
                blockList.AddLast(block);
            }
            else
                blockList.AddBefore(refNode, new LinkedListNode<BlockOfActivities>(block));

            return index;
        }

        /// <summary>
        /// set Modified Attributes
        /// </summary>
        /// <param name="originalActivityOfProcess2">Activity from original process without modifications</param>
        /// <param name="paramCopyOfOriginalProcessVersion1">copy of original process (for action insert modifications in original not in copy and makes comparing attributes easier for ModifiedAttributes)</param>
        private void SetModifiedAttributes(IActivityBase originalActivityOfProcess2, IProcess paramCopyOfOriginalProcessVersion1)
        {
            IActivityBase processActivity1 = FindOriginalActivity(originalActivityOfProcess2, paramCopyOfOriginalProcessVersion1);

            // If the activity has no counterpart in version 1, there is nothing to compare.
            if (processActivity1 == null || originalActivityOfProcess2 == null)
                return;

            SetModifiedAttributes(originalActivityOfProcess2, processActivity1);
        }

        /// <summary>
        /// set Modified Attributes
        /// </summary>
        /// <param name="originalActivityOfProcess2">Activity from original process without modifications</param>
        /// <param name="originalActivityOfProcess1">copy of original process (for action insert modifications in original not in copy and makes comparing attributes easier for ModifiedAttributes)</param>
        private static void SetModifiedAttributes(IActivityBase originalActivityOfProcess2, IActivityBase originalActivityOfProcess1)
        {
            // Text fields are compared by string value, after the trimming done in
            // EliminateCrlFinRtf.
            if (originalActivityOfProcess1.ActivityName != originalActivityOfProcess2.ActivityName)
                AddModification(originalActivityOfProcess2, "ModifiedActivityName");
            if (originalActivityOfProcess1.ActivityCheckKZ != originalActivityOfProcess2.ActivityCheckKZ)
                AddModification(originalActivityOfProcess2, "ModifiedActivityCheckKZ");
            if (originalActivityOfProcess1.ActivityDetail != originalActivityOfProcess2.ActivityDetail)
                AddModification(originalActivityOfProcess2, "ModifiedActivityDetail");
            if (originalActivityOfProcess1.ActivityZielNutzen != originalActivityOfProcess2.ActivityZielNutzen)
                AddModification(originalActivityOfProcess2, "ModifiedActivityZielNutzen");
            // A qualification that appears or disappears counts as a change. When both exist, only
            // the short name is compared.
            if ((originalActivityOfProcess1.Qualification == null && originalActivityOfProcess2.Qualification != null) || (originalActivityOfProcess1.Qualification != null && originalActivityOfProcess2.Qualification == null))
                AddModification(originalActivityOfProcess2, "ModifiedActivityQualification");
            if (originalActivityOfProcess1.Qualification != null && originalActivityOfProcess2.Qualification != null && originalActivityOfProcess1.Qualification.QualificationShortName != originalActivityOfProcess2.Qualification.QualificationShortName)
             { AddModification(originalActivityOfProcess2, "ModifiedActivityQualification"); }

            // Zusatzfunktionen
            if (originalActivityOfProcess1.CallingFunctions == null && originalActivityOfProcess2.CallingFunctions != null || originalActivityOfProcess1.CallingFunctions != null && originalActivityOfProcess2.CallingFunctions == null)
                AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");

            if (originalActivityOfProcess1.CallingFunctions != null && originalActivityOfProcess2.CallingFunctions != null)
            {
                if (originalActivityOfProcess1.CallingFunctions.Count != originalActivityOfProcess2.CallingFunctions.Count)
                    AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                else
                {
                    // Calling functions are compared pairwise by index, so a reordered list counts
                    // as changed. Null entries on either side are not compared.
                    for (int i = 0; i < originalActivityOfProcess1.CallingFunctions.Count; i++)
                    {
                        ICallingFunction callingFunction1 = originalActivityOfProcess1.CallingFunctions[i];
                        ICallingFunction callingFunction2 = originalActivityOfProcess2.CallingFunctions[i];

                        if (callingFunction1 != null && callingFunction2 != null)
                        {
                            if (callingFunction1.Bezeichnung != callingFunction2.Bezeichnung)
                                AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                            else if (callingFunction1.Beschreibung != callingFunction2.Beschreibung)
                                AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                            else if (callingFunction1.DefaultKZ != callingFunction2.DefaultKZ)
                                AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                            else if (callingFunction1.Parameters != null && callingFunction2.Parameters == null || callingFunction1.Parameters == null && callingFunction2.Parameters != null)
                                AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                            else if (callingFunction1.Parameters != null && callingFunction2.Parameters != null)
                            {
                                if (callingFunction1.Parameters.Count != callingFunction2.Parameters.Count)
                                    AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                                else
                                    for (int j = 0; j < callingFunction1.Parameters.Count; j++)
                                    {
                                        // Parameters are also matched by index, and null entries
                                        // on either side are skipped.
                                        ICallingParameter callingParam = callingFunction1.Parameters[j];
                                        if (callingParam != null)
                                        {
                                            ICallingParameter callingParam2;
                                            if ((callingParam2 = callingFunction2.Parameters[j]) != null)
                                            {
                                                if (callingParam.Key != callingParam2.Key)
                                                    AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                                                else if (callingParam.Value != callingParam2.Value)
                                                    AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                                                else if (callingParam.Type != callingParam2.Type)
                                                    AddModification(originalActivityOfProcess2, "ModifiedActivityCallingFunctions");
                                            }
                                        }
                                    }
                            }
                        }
                    }
                }
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Prüft ob die Version den aktuell verglichenen Folger der zweiten Version enthält
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        private static bool VersionContainsActivity(string activityUniqueId, IProcess processVersion, out int index)
        {
            // This returns the 1-based position of the first match. If there is no match, the
            // position is 0.
            index = 0;
            bool isInVersion = false;
            foreach (IActivityBase activity in processVersion.ActivitiesBase)
            {
                index = ++index;
                if (activity.ActivityUniqueID == activityUniqueId)
                {
                    isInVersion = true;
                    break;
                }
            }

            if (isInVersion == false)
                index = 0;

            return isInVersion;
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///   Schreibt den Block-Index in die Bearbeitungshinweis Felder, wenn die Aktivität verändert wurde
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////
        private void WriteModifyTexts()
        {
            // Only moved blocks get cross-reference text, such as "3;5" for number 3 on the left
            // and number 5 on the right. Both sides receive the same text.
            foreach (IActivityBase activity1 in this.originalProcessVersion1.ActivitiesBase.Where(activity1 => activity1.ActivityModifyAction == "ModifyStructure"))
            {
                foreach (IActivityBase activity2 in this.originalProcessVersion2.ActivitiesBase)
                {
                    if (activity2.ActivityUniqueID == activity1.ActivityUniqueID)
                    {
                        string modText = activity1.ActivityNr + ";" + activity2.ActivityNr;
                        activity1.ModificationText = modText;
                        activity2.ModificationText = modText;
                        break;
                    }
                }
            }
        }

        #region Class fields....................................................................
        /// <summary>
        /// These are blocks that could not be placed on shared rows. They are added to both columns
        /// later, together with placeholders.
        /// </summary>
        private readonly LinkedList<BlockOfActivities> linkedListOfBlocksCrossLevel = new LinkedList<BlockOfActivities>();
        /// <summary>
        /// All blocks of both versions, sorted by descending length.
        /// </summary>
        private readonly LinkedList<BlockOfActivities> linkedListOfBlocksVersion = new LinkedList<BlockOfActivities>();

        /// <summary>
        /// The output columns, kept in row order: left is version 1 and right is version 2.
        /// </summary>
        private readonly LinkedList<BlockOfActivities> linkedListOfBlocksVersionLeft = new LinkedList<BlockOfActivities>();
        private readonly LinkedList<BlockOfActivities> linkedListOfBlocksVersionRight = new LinkedList<BlockOfActivities>();

        /// <summary>
        /// These hold the same objects as originalProcessVersion1 and originalProcessVersion2. They
        /// are kept under separate names for the comparison stage.
        /// </summary>
        private readonly IProcess processVersion1;
        private readonly IProcess processVersion2;

        private readonly IProcess originalProcessVersion1;
        private readonly IProcess originalProcessVersion2;

        /// <summary>
        /// This is null when the process has no Summary activity.
        /// </summary>
        private readonly IActivityBase headActivityProcessVersion1;
        private readonly IActivityBase headActivityProcessVersion2;

        private int maxBlockLength;
        #endregion
    }
}
