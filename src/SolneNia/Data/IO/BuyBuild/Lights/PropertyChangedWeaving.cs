// PropertyChanged.Fody weaves change notices into the light types marked
// [AddINotifyPropertyChangedInterface]; every other type of the core raises its notices by hand,
// so weaving is limited to this namespace.
[assembly: PropertyChanged.FilterType("SolneNia.Data.IO.BuyBuild.Lights.")]
