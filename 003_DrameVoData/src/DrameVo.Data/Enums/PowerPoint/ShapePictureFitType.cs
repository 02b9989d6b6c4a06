/*
 * Two picture fit modes; StretchToFit is 0, the default value.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum ShapePictureFitType
{
    StretchToFit,
    CropToFit
}
