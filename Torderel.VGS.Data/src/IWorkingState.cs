namespace Torderel.VGS.Data
{
  using System;
  using System.Collections;
  
  using Torderel.VGS.Core;
    
  public interface IWorkingState
  {
    string Annotation{get;set;}

    string DetailsValue{get;set;}

    /// <summary>
    /// Untyped ArrayLists, so callers must cast their items.
    /// </summary>
    ArrayList DetailsValueList{get;set;}

    /// <summary>
    /// Each VisibleKZ flag is a short that belongs to the field beside it.
    /// </summary>
    short DetailsVisibleKZ{get;set;}

    string EmployeeName{get;set;}

    int EmployeeNumber{get;set;}

    string EmployeeShortName{get;set;}

    /// <summary>
    /// Nullable, so no planned date can be stored.
    /// </summary>
    DateTime? PlannedDate{get;set;}

    short PlannedDateVisibleKZ{get;set;}

    string PlannedEmployeeName{get;set;}

    int PlannedEmployeeNumber{get;set;}

    string PlannedEmployeeShortName{get;set;}

    short PlannedEmployeeVisibleKZ{get;set;}

    DateTime? ResubmissionDat{get;set;}

    short ResubmissionDateVisibleKZ{get;set;}

    string Value{get;set;}

    string Type{get;set;}

    ArrayList ValueList{get;set;}
  }
}
