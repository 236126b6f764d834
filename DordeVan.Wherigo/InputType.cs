/*
 * Whether a ZInput expects typed text or one of its Choices.
 */
namespace DordeVan.Wherigo
{
    public enum InputType
    {
        Text,
        MultipleChoice,
    }
}
