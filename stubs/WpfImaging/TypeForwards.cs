// Stand-in for WPF's image encoders: on Windows every type goes to WPF's own (PresentationCore).
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;

[assembly: TypeForwardedTo(typeof(BitmapSource))]
[assembly: TypeForwardedTo(typeof(BitmapFrame))]
[assembly: TypeForwardedTo(typeof(BitmapImage))]
[assembly: TypeForwardedTo(typeof(BitmapEncoder))]
[assembly: TypeForwardedTo(typeof(JpegBitmapEncoder))]
[assembly: TypeForwardedTo(typeof(PngBitmapEncoder))]
[assembly: TypeForwardedTo(typeof(BitmapPalette))]
[assembly: TypeForwardedTo(typeof(BitmapPalettes))]
[assembly: TypeForwardedTo(typeof(PixelFormat))]
[assembly: TypeForwardedTo(typeof(PixelFormats))]
