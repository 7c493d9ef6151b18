/*
 * Declares the callback signature for handlers that receive a sender and ValueUpdatedEventArgs.
 */
namespace TaldeVio
{
    public delegate void ValueUpdatedEventHandler(object sender, ValueUpdatedEventArgs e);
}
