using System.Collections;
using UnityEngine;

public partial class fromBeginningButton : MonoBehaviour
{
	public virtual IEnumerator ChangeScene()
	{
		yield break;
	}
}
