/*
 * Defines two int-backed enumerations with explicit values; the convDataType values run 0 through
 * 7 without gaps.
 */
namespace FRCCTool
{
    public enum OutputLevel : int
    {
        BpS = 0,
        Landscape = 1,
    }

    public enum convDataType : int
    {
        convDataTypeGDB = 0,
        convDataTypePersonalGDB = 1,
        convDataTypeShapefile = 2,
        convDataTypeCoverage = 3,
        convDataTypeInfo = 4,
        convDataTypeDbase = 5,
        convDataTypeOLEDB = 6,
        convDataTypeRaster = 7,
    }
}
