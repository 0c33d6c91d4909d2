/*
 * Declares the delegate signature that handlers of SacaleComboxEventArgrs notifications must
 * match.
 */
namespace DrawTools
{
    public delegate void SacaleComboxEventHandler(SacaleComboxEventArgrs e);
}
