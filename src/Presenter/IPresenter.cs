namespace ElbeRel.Presenter
{
    /// <summary>
    /// Marks every presenter.
    /// </summary>
    public interface IPresenter
    {
    }
}
