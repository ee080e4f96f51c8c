/*
 * Drives a loading screen. Start takes the scene name from the static NextLoadingScene, and a
 * coroutine fills a progress image first in fixed fake steps, then while the scene loads
 * asynchronously.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour
{
	public static LoadingController Singlethone;

	[Header ("Loading scene settings")]
	public string LoadingScene = "Runner";
	public static string NextLoadingScene = "Runner";

	public Image ImageProgressBar;
	AsyncOperation async;

	/// <summary>
	/// Before the real load starts, the bar gains 0.2 in total, spread over ten even steps.
	/// </summary>
	private float fakeLoad = 0.2f;
	private int fakeIteration = 10;

	public void Awake()
	{
		if (Singlethone == null)
			Singlethone = this;
			else if(!Singlethone.Equals(this))
				Destroy(this);
		}

		// Use this for initialization
	void Start()
	{
		this.LoadingScene = LoadingController.NextLoadingScene;
				StartCoroutine(LoadALevel(LoadingScene));
    }

   

IEnumerator LoadALevel(string levelName)
{
	// Ten steps of 0.02 each, about 0.01 s apart, raise the fill by 0.2 from its starting value.
	for (int i = 0; i < fakeIteration; i++)
    {
			yield return new WaitForSeconds(0.01f);
			ImageProgressBar.fillAmount += fakeLoad / fakeIteration;
    }

		async = Application.LoadLevelAsync(levelName);
		
	    float current = fakeLoad;

	    while (!async.isDone)
	    {

	        yield return new WaitForSeconds(0.05f);

	        current += fakeLoad / fakeIteration;

	        // The fill is current plus the load progress; current starts at 0.2 and gains 0.02 on
	        // every pass.
	        ImageProgressBar.fillAmount = current + async.progress;

		    yield return null;
	    }

	    yield return async;
    }
}
