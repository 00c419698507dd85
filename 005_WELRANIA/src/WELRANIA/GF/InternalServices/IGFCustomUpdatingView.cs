namespace WELRANIA.GF.InternalServices
{
    /// <summary>
    /// 定义DispatchUpdateCustom方法的视图。
    /// 这个接口的默认实现一直是do nothing。
    /// 如果不想实现这个小概率的情况，请实现IGFView接口，这其实可以节省一点速度。
    /// </summary>
    public interface IGFCustomUpdatingView : IGFView, IGFObject
    {
        /// <summary>
        /// 概率很小，请放心用
        /// </summary>
        /// <param name="deltaTimeMs">帧间隔时间，单位：瑞秒</param>
        void DispatchUpdateCustom(double deltaTimeMs);
    }
}
