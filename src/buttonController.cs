using UnityEngine;

public class buttonController : MonoBehaviour 
{

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}	


	/// <summary>
	/// Arguments 0, 2 and 5 are indices into the project's quality level list.
	/// </summary>
	public void low()
	{
		QualitySettings.SetQualityLevel(0);
	}
	public void medium()
	{
		QualitySettings.SetQualityLevel(2);
	}
	public void high()
	{
		QualitySettings.SetQualityLevel(5);
	}

}
