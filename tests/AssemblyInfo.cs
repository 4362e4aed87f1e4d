using Xunit;

// The board keeps static state (CsMainDrawBoard.ctrpress, CsPaintBoard.MyCopyList, CsEleBase.SA_M).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
