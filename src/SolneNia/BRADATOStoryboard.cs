/*
 * Holds shared storyboard references, each loaded by name from the main bundle (the null bundle
 * argument), so any controller can create scenes from them. The storyboards are static field
 * initializers, run no later than the first use of a field. The nested Tools class is a separate
 * type, so its storyboards are initialized on their own when Tools is first used and not with the
 * outer ones.
 */
namespace SolneNia
{
	using AppKit;

	public class BRADATOStoryboard
	{
		public static NSStoryboard BuyBuildShared = NSStoryboard.FromName ("BuyBuildShared", null);
		public static NSStoryboard CASStudio = NSStoryboard.FromName ("CASStudio", null);
		public static NSStoryboard ClipStudio = NSStoryboard.FromName ("ClipStudio", null);
		public static NSStoryboard ObjectStudio = NSStoryboard.FromName ("ObjectStudio", null);
		public static NSStoryboard TerrainStudio = NSStoryboard.FromName ("TerrainStudio", null);
		public static NSStoryboard WallStudio = NSStoryboard.FromName ("WallStudio", null);
		public static NSStoryboard RoofStudio = NSStoryboard.FromName ("RoofStudio", null);
		public static NSStoryboard FloorStudio = NSStoryboard.FromName ("FloorStudio", null);
		public static NSStoryboard BuyBuildStudio = NSStoryboard.FromName ("BuyBuildStudio", null);
		public static NSStoryboard Main = NSStoryboard.FromName ("Main", null);
		public static NSStoryboard Settings = NSStoryboard.FromName ("Settings", null);
		public static NSStoryboard Warehouse = NSStoryboard.FromName ("Warehouse", null);
        public static NSStoryboard TuningEditor = NSStoryboard.FromName ("TuningEditor", null);
        public static NSStoryboard ModelViewer = NSStoryboard.FromName ("ModelViewer", null);

        public static NSStoryboard MyCC = NSStoryboard.FromName ("MyCC", null);

		/// <summary>
		/// Tool storyboards sit in their own nested type, so using an outer field does not load
		/// these.
		/// </summary>
		public static class Tools
		{
			public static NSStoryboard Cruiser = NSStoryboard.FromName ("Cruiser", null);
			public static NSStoryboard HashGenerator = NSStoryboard.FromName ("HashGenerator", null);
			public static NSStoryboard MergePackages = NSStoryboard.FromName ("MergePackages", null);
			public static NSStoryboard StringLookup = NSStoryboard.FromName ("StringLookup", null);
			public static NSStoryboard TuningExtractor = NSStoryboard.FromName ("TuningExtractor", null);
			public static NSStoryboard ColorPalette = NSStoryboard.FromName ("ColorPalette", null);
			public static NSStoryboard TrayBrowser = NSStoryboard.FromName ("TrayBrowser", null);
		}
	}
}
