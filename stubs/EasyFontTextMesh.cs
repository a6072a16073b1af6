// Stand-in for the EasyFont text-mesh component (outside code, not served): it only keeps the Text that the quit dialog sets.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour
{
	public string Text;
}
