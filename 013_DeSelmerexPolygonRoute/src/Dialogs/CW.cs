namespace De.Selmerex.PolygonRoute.Dialogs
{
    /// <summary>
    /// Fräsrichtung eines Werkzeugs, gespeichert als Byte in ToolProperty.Clockwise und so von
    /// MillingDirection.SetDirection gelesen: Normal (0) lässt die Richtung der Zeichnung,
    /// Clockwise (1) dreht die Kontur in den Uhrzeigersinn, HalfClockwise (2) gegen ihn.
    /// </summary>
    public enum CW : byte
    {
        Normal = 0,
        Clockwise = 1,
        HalfClockwise = 2
    }
}
