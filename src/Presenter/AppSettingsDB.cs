namespace ElbeRel.Presenter
{
    /// <summary>
    /// Klasa służąca do przechowywania ustawienień programu
    /// </summary>
   class AppSettingsDB: PresenterBase <ElbeRel.View.IView>
    {
        /// <summary>
        /// No settings are stored or loaded yet.
        /// </summary>
        public AppSettingsDB()
        {

        }
    }
}
