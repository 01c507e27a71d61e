/// <summary>
/// Task content kinds; NONE is zero, the default for an unset field.
/// </summary>
public enum TaskContentType
{
    NONE = 0,
    NPC_FUNCTION = 1,
    DO_SOMETHING = 2,
    GOTO_SCENE = 3,
}
