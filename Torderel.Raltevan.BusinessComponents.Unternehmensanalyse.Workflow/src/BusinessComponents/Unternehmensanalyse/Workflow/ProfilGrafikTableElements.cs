namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// One row of the profile graphic table: a question with its text and its own, adviser and
    /// external ratings.
    /// </summary>
    internal class ProfilGrafikTableElements
    {
        public string FragenId { get; set; }

        public string TheQuestionText { get; set; }

        public string NoteEigen { get; set; }

        public string NoteBerater { get; set; }

        public string NoteFremd { get; set; }
    }
}
