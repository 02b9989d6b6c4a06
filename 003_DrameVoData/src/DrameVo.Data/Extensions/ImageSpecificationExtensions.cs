/*
 * Tells which sizing mode an image specification uses by testing which of its dimension fields are
 * set; a null specification answers false to both checks.
 */
using DrameVo.Data.Enums;
using DrameVo.Data.Models;

namespace DrameVo.Data.Extensions
{
    public static class ImageSpecificationExtensions
    {
        /// <summary>
        /// Pixel fields are not checked here, so a specification with both centimetres and pixels
        /// set counts as centimetre-sized.
        /// </summary>
        public static bool UseAbsoluteCentimetreDimensions(this ImageSpecification imageSpecification) => imageSpecification is not null && imageSpecification.ImageHeightCm is not null && imageSpecification.ImageWidthCm is not null && imageSpecification.PageHeightPercent is null && imageSpecification.PageWidthPercent is null;
        public static bool UseAbsolutePixelDimensions(this ImageSpecification imageSpecification) => imageSpecification is not null && imageSpecification.ImageHeightCm is null && imageSpecification.ImageWidthCm is null && imageSpecification.PageHeightPercent is null && imageSpecification.PageWidthPercent is null && imageSpecification.ImageHeightPx is not null && imageSpecification.ImageWidthPx is not null;
    }
}
