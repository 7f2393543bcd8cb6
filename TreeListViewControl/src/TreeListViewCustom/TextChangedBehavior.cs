namespace TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Behaviour of the tree list view's text boxes; Preloader.Load creates one so that the tree list
    /// view library is loaded ahead of the views.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
