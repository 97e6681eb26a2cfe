using Foundation;

namespace SolneNia
{
	partial class PropertyGridByteArrayCell
	{
		[Outlet]
		AppKit.NSTextField NameField { get; set; }

		[Outlet]
		AppKit.NSTextField ValueField { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (NameField != null)
			{
				NameField.Dispose();
				NameField = null;
			}

			if (ValueField != null)
			{
				ValueField.Dispose();
				ValueField = null;
			}
		}
	}
}
