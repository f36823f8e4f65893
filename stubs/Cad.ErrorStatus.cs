// Stand-in for the CAD program's error codes (Acad::ErrorStatus), at their values.
public static partial class Acad
{
    public enum ErrorStatus { eOk = 0, eNotImplementedYet = 1, eNotApplicable = 2, eInvalidInput = 3 }
}
