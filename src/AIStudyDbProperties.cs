namespace QuaviNia.XTime.AIStudy
{
    /// <summary>
    /// The table prefix and schema that ConfigureAIStudy gives every AIStudy table.
    /// </summary>
    public static class AIStudyDbProperties
    {
        public static string DbTablePrefix { get; set; } = "AIStudy";

        public static string DbSchema { get; set; } = null;
    }
}
