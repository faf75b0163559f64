/*
 * Declares GiftBoxSignal as an empty class in the global namespace, with no base type.
 */
using strange.extensions.signal.impl;

public class GiftBoxSignal
{
}
