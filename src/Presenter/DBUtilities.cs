using System;
using System.Configuration;
using log4net;

namespace ElbeRel.Presenter
{
    static class DBUtilities
    {
        private static ILog _logger = LogManager.GetLogger(typeof(DBUtilities));

        /// <summary>
        /// Encrypts the connectionStrings section of ElbeRel.exe.config for this machine, once;
        /// the program still reads it as before. Mono cannot encrypt a section (Save fails half-way
        /// and leaves the file empty), so under Mono the section stays as it is.
        /// </summary>
        public static void ProtectConnectionString()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                return;
            }

            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                ConfigurationSection section = config.GetSection("connectionStrings");

                if (section != null && !section.SectionInformation.IsProtected)
                {
                    section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                    config.Save();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }
    }
}
