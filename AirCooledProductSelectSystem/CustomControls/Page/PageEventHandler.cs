namespace AirCooledProductSelectSystem.CustomControls.Page
{
    /// <summary>
    /// 翻页事件
    /// </summary>
    public delegate void PageEventHandler(object sender, PageEventArgs e);
}
