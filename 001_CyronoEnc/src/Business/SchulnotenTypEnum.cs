namespace Cyrono.Enc.Business
{
    /// <summary>
    /// NotenTypID of the Schulnoten catalogue: Note as CyronoConstants.NOTEN_TYP_NOTEN, Punkte as
    /// the foreign-language exam columns read it.
    /// </summary>
    public enum SchulnotenTypEnum
    {
        Note = 2,
        Punkte = 9
    }
}
