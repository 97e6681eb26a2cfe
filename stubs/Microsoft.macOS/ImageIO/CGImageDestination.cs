// Stand-in for Apple's ImageIO, which no registry here serves: CGImageDestination, CGImageDestinationOptions, CGImageProperties, CGImagePropertiesPng.
// Only the members the Mac front end calls.

using Foundation;

namespace ImageIO
{
	public partial class CGImageDestination
	{
	}

	public partial class CGImageDestinationOptions
	{
	}

	public partial class CGImageProperties
	{
	}

	public partial class CGImagePropertiesPng
	{
	}
}
