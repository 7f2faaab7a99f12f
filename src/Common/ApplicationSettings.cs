namespace Common
{
    public class ApplicationSettings
    {
        /// <summary>
        /// A culture name such as "de-DE".
        /// </summary>
        public string Culture { get; set; }

        public string TargetedVersion { get; set; }

        public DravotoApplication CurrentApplication { get; set; }
    }
}
