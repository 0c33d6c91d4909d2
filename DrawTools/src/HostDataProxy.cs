/*
 * Declares a host-side callback that takes one boolean sign-vote state.
 */
namespace DrawTools
{
    interface HostDataProxy
    {
        void setSignVote(bool state);
    }
}
