namespace UI.Huds
{
    public enum LabelType
    {
        NONE,
        FIRT_LETTER_TO_UPPER = 1,
        ALL_UPPER = 2,
        ADDITIONAL = 3,
        BOLD = 4,
        ITALIC = 5,
        THREE_DOT = 6
    }
}
