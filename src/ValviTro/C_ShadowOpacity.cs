using System;

namespace ValviTro
{
    public class C_ShadowOpacity
    {
        /// <summary>
        /// The alpha of the shadow ring currentShift pixels from the inside (shift is the outer
        /// ring): it grows from the outer ring inward, steeper with a larger factor, and passes
        /// 255 on the innermost rings.
        /// </summary>
        public static float GetOpacity(int shift, int currentShift, float factor)
        {
            if (shift <= 0)
            {
                return 256f;
            }
            float depth = (float)(shift - currentShift) / shift;
            return 255f * (float)Math.Pow(depth, 1f / factor) * 1.1f;
        }
    }
}
