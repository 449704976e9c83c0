// The tool box's tabs.
public enum _eSelectedToolBox
{
	Bait,
	Rod,
	Reel
}
