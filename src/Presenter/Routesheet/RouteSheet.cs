/*
 * Abstract base that holds a private document type and ID and has no behaviour.
 */
namespace ElbeRel.Presenter.Routesheet
{
    abstract class RouteSheet
    {
        private short DocType { get; set; }
        private int DocID { get; set; }

        protected RouteSheet()
        {
        }
    }
}
