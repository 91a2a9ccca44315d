namespace WellSectionUI.Interface
{
    /// <summary>
    /// Implemented by the well head window so the section can fetch its handle and ask it to redraw
    /// after a scroll.
    /// </summary>
    public interface WellSectionHeadEventInterface
    {
        /// <summary>
        /// 获取井头窗体的句柄id
        /// </summary>
        /// <returns></returns>
        long GetViewHandle();
        /// <summary>
        /// 滚动刷新
        /// </summary>
        void ScrollRefresh();
    }
}
