/*
 * Immutable message holding one arbitrary object as its Parameter, set once in the constructor.
 */
namespace ReDraw.Shared.Messages
{
    public class ChangeNavigationParameterMessage
    {
        public object Parameter { get; }

        public ChangeNavigationParameterMessage(object parameter)
        {
            Parameter = parameter;
        }
    }
}
