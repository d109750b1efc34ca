/*
 * Defines a base adapter with overridable initialize, show and hide hooks and a height query
 * returning zero, plus a derived adapter that defers to them.
 */
using AVWindowsPhonePlugin;

namespace AVWindowsPhonePlugin
{
	public class INetworkAdapter
	{
		public virtual void Initialize()
		{
		}
		public virtual void ShowAdvert()
		{
        }
        public virtual void HideAdvert()
        {
		}
        public virtual int GetAdvertHeight()
        {
            return 0;
        }
    }
    public class PubCenterAdapter : INetworkAdapter
    {
		public override void Initialize ()
		{
			base.Initialize ();
		}
		public override void ShowAdvert ()
		{
			base.ShowAdvert ();
		}
		public override void HideAdvert ()
		{
			base.HideAdvert ();
		}
		public override int GetAdvertHeight ()
		{
			return 0;
		}
	}
	
}
