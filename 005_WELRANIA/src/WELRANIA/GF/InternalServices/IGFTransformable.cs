/*
 * A push/pop stack of transforms, with an opaque saved state that a caller can restore later.
 */
using WELRANIA.GF.DataTypes;
using System.Collections.Generic;

namespace WELRANIA.GF.InternalServices
{
    public interface IGFTransformable
    {
        void PushTransform(GFTransform transform);
        void PushTransform(IEnumerable<GFTransform> transforms);
        /// <summary>
        /// Pops count entries at once, so callers must track how many they pushed.
        /// </summary>
        void PopTransform(int count);

        /// <summary>
        /// The returned object is opaque and is meant only for RestoreTransformState.
        /// </summary>
        object SaveTransformState();

        /// <summary>
        /// 恢复变换，清空所有状态。
        /// 在Snapshot结束之前会被自动调用一次。
        /// </summary>
        void ResetTransform();

        void RestoreTransformState(object stateObject);
    }
}
