/*
 * Enumerates two button identifiers, one for OK and one for cancel.
 */
namespace ElsaBex
{
    public enum Buttons
    {
        button_ok,
        button_cancel
    };
}
