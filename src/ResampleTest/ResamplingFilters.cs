/*
 * Image resampling filter choices, numbered 0 to 12 in declaration order, with Box as the default
 * value 0.
 */
namespace ResampleTest
{
    public enum ResamplingFilters
    {
        Box = 0,
        Triangle = 1,
        Hermite = 2,
        Bell = 3,
        CubicBSpline = 4,
        Lanczos3 = 5,
        Mitchell = 6,
        Cosine = 7,
        CatmullRom = 8,
        Quadratic = 9,
        QuadraticBSpline = 10,
        CubicConvolution = 11,
        Lanczos8 = 12,
    }
}
