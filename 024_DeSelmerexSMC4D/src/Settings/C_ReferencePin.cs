namespace De.Selmerex.SMC4D.Settings
{
    /// <summary>
    /// Kontantdeklarationen für Anschlüsse der Refenzierung.
    /// </summary>
    public class C_ReferencePin
    {
        /// <summary>
        /// Aktueller Status, inaktiv.
        /// </summary>
        public const int Number0 = 0;
        /// <summary>
        /// Aktueller Status, Referenzschalter X.
        /// </summary>
        public const int Number1 = 1;
        /// <summary>
        /// Aktueller Status, Referenzschalter Y.
        /// </summary>
        public const int Number2 = 2;
        /// <summary>
        /// Aktueller Status, Referenzschalter Rotatation.
        /// </summary>
        public const int Number5 = 5;
    }
}
