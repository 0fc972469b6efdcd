using Torderel.ConfigDB;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.Components.OfficeIntegration.Interface;
using static Torderel.VGS.Core.Diagnostics.OPCodes.BusinessCoreComponent;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.Services.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    public class EditCallingFunction
    {
        private readonly CallingFunctionId callingFuncId;

        public EditCallingFunction(CallingFunctionId callingFunctionId)
        {
            this.callingFuncId = callingFunctionId;
        }

        /// <summary>
        /// Each edit except an unsupported one recalculates the activity afterwards; New returns
        /// the inserted call or null, and Delete returns the neighbour to select next.
        /// </summary>
        public ICallingFunction ExecuteEditFunction(Core.Edit editFunction, ICallingFunction callingFunction, IActivityBase activityBase)
        {
            switch (editFunction)
            {
                case Core.Edit.New:
                    ICallingFunction newCallingFunction = this.ExecuteNew(callingFunction, activityBase);
                    UpdateActivity(activityBase);
                    return newCallingFunction;

                case Core.Edit.Delete:
                    ICallingFunction delCallingFunction = ExecuteDelete(callingFunction, activityBase);
                    UpdateActivity(activityBase);
                    return delCallingFunction;

                case Core.Edit.MoveDown:
                    ExecuteMoveDown(callingFunction, activityBase);
                    UpdateActivity(activityBase);
                    return callingFunction;

                case Core.Edit.MoveUp:
                    ExecuteMoveUp(callingFunction, activityBase);
                    UpdateActivity(activityBase);
                    return callingFunction;
                default:
                    Tracer.Information("Torderel.ProCheckPro.Application.Workflow", "Nicht unterstützte Editierfunktion.");
                    return null;
            }
        }

        private static IList<ICallingFunction> GetRemovedCallingFunctions(IActivityBase activityBase)
        {
            if (activityBase != null)
            {
                // Creates the removed list on first use and stores it on the activity, so later
                // deletions append to the same list.
                return activityBase.RemovedCallingFunctions ?? (activityBase.RemovedCallingFunctions = new List<ICallingFunction>());
            }

            return null;
        }

        private static ICallingFunction ExecuteDelete(ICallingFunction callingFunction, IActivityBase activityBase)
        {
            ICallingFunction callFunc = null;

            // The call after the deleted one is picked first; for the last entry the loop below
            // takes the one just before it, and for a single entry the result is null.
            if (callingFunction != null && activityBase != null)
            {
                bool foundCallingFunction = false;
                foreach (ICallingFunction callingFunctionFromActivity in activityBase.CallingFunctions)
                {
                    if (foundCallingFunction)
                    {
                        callFunc = callingFunctionFromActivity;
                        break;
                    }
                    if (callingFunctionFromActivity == callingFunction)
                    {
                        foundCallingFunction = true;
                    }
                }

                if (callFunc == null)
                {
                    IEnumerable<CallingFunction> resultFunctions = activityBase.CallingFunctions.Cast<CallingFunction>().TakeWhile(callingFunction2 => callingFunction2 != callingFunction);
                    foreach (CallingFunction callingFunction2 in resultFunctions)
                    {
                        callFunc = callingFunction2;
                    }
                }

                // A call that was only inserted and never saved is just dropped; saved calls are
                // marked Remove and kept in the removed list so the deletion can be saved.
                if (callingFunction.CallingFunctionModifyAction != "Insert")
                {
                    callingFunction.CallingFunctionModifyAction = "Remove";
                    GetRemovedCallingFunctions(activityBase).Add(callingFunction);
                }

                activityBase.Remove(callingFunction);
            }
            return callFunc;
        }

        private static void Move(IActivityBase activityBase,ICallingFunction callingFunction,ICallingFunction callingFunctionAfter)
        {
            // The action is read before moving because unsaved inserts must stay Insert; every
            // other call is marked as a structure change.
            string modifyAction = callingFunction.CallingFunctionModifyAction;
            activityBase.Remove(callingFunction);
            // Reinserts the call after the given one; when that is null, it is placed at the
            // position Insert uses for a null predecessor.
            activityBase.Insert(callingFunctionAfter, callingFunction);

            if (modifyAction != "Insert")
            {
                callingFunction.CallingFunctionModifyAction = "ModifyStructure";
            }
        }

        private static void ExecuteMoveDown(ICallingFunction callingFunction, IActivityBase activityBase)
        {
            if (callingFunction != null && activityBase != null)
            {
                bool foundCallingFunction = false;
                // Inserts after the next call, which moves it one step down; the last call has no
                // successor and stays where it is.
                foreach (ICallingFunction callingFunctionFromActivity in activityBase.CallingFunctions)
                {
                    if (foundCallingFunction)
                    {
                        Move(activityBase, callingFunction, callingFunctionFromActivity);
                        return;
                    }
                    if (callingFunctionFromActivity == callingFunction)
                    {
                        foundCallingFunction = true;
                    }
                }
            }
        }

        private static void ExecuteMoveUp(ICallingFunction callingFunction, IActivityBase activityBase)
        {
            if (callingFunction != null && activityBase != null)
            {
                ICallingFunction callingFunctionToInsertAfter = null;
                // Insert places the call after its predecessor, so moving up means inserting after
                // the call two places earlier; at index 1 the position is -1 and null is passed.
                int position = activityBase.CallingFunctions.IndexOf(callingFunction) - 2;
                if (position >= 0)
                {
                    int counter = 0;
                    foreach (ICallingFunction func in activityBase.CallingFunctions)
                    {
                        if (counter == position)
                        {
                            callingFunctionToInsertAfter = func;
                            break;
                        }
                        counter++;
                    }
                }
                Move(activityBase, callingFunction, callingFunctionToInsertAfter);
            }

        }

        private ICallingFunction ExecuteNew(ICallingFunction callingFunctionAfter, IActivityBase activityBase)
        {
            var callingFunction = new CallingFunction
            {
                ID = callingFuncId.NewValue,
                CallingFunctionModifyAction = "Insert"
            };

            // Returns null when the activity refuses the insert; the new id is already taken from
            // the id source at that point.
            if (!activityBase.Insert(callingFunctionAfter, callingFunction))
            {
                return null;
            }

            return callingFunction;
        }

        private static void UpdateActivity(IActivityBase activityBase)
        {
            // Calls affected by the recalculation that are unchanged or only text-edited are
            // raised to ModifyStructure; Insert and Remove are kept.
            foreach (ICallingFunction func in activityBase.RecalcCallingFunctions())
            {
                if (func.CallingFunctionModifyAction == null || func.CallingFunctionModifyAction == "ModifyText")
                {
                    func.CallingFunctionModifyAction = "ModifyStructure";
                }
            }

            IActivityInstance activityInstance = activityBase as IActivityInstance;
            // Only individual activity instances are marked as created, and only get a text change
            // when no stronger action is already set.
            if (activityInstance != null && activityInstance.IsIndividuell)
            {
                activityInstance.IsAngelegt = true;
                if (string.IsNullOrEmpty(activityInstance.ActivityModifyAction))
                {
                    activityInstance.ActivityModifyAction = "ModifyText";
                }
            }
        }
    }
}
