/*
 * Declares one method through which an implementer hands out a Bitmap.
 */
namespace ZenriLia {
    #region Using directives

    using System.Drawing;

    #endregion

    public interface IExposingBackground {

        Bitmap BackgroundBitmap();

    }
}
