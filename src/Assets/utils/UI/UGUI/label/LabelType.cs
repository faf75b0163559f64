// Global, as the game's views use it without importing UI.Huds; UI.Huds stays a namespace for the files that import it.
public enum LabelType
{
    /// <summary>
    /// NONE is implicitly 0 and the rest run 1 to 6, so they cannot be OR-ed as flags.
    /// </summary>
    NONE,
    FIRT_LETTER_TO_UPPER = 1,
    ALL_UPPER = 2,
    ADDITIONAL = 3,
    BOLD = 4,
    ITALIC = 5,
    THREE_DOT = 6
}

namespace UI.Huds { internal static class NamespaceMarker { } }
