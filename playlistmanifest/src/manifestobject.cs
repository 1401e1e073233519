/*
 * Holds an integer counter that starts at zero and rises by one per IncrementManifest call.
 */
namespace playlistmanifest{
public class manifestobject {
	int manifestobjectvalue = 0;
	public int GetManifestValue { get { return manifestobjectvalue; } }
	public void IncrementManifest() { manifestobjectvalue += 1; }
	}
}
