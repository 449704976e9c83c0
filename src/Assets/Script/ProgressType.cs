// Which way a progress bar fills.
public enum ProgressType
{
	PROGRESS_INCREMENTAL,
	PROGRESS_DECREMENTAL
}
