/*
 * Runs one hockey round as a state machine over State. Play resets the score, player, gates and
 * camera and enters Game. Lose saves the score and hides the gates; the first loss of a run shows
 * LoseOncePanel and any later one shows LoseFinishPanel. TryToContiniuePlay, after an ad, counts
 * down three seconds before Continue resumes play, and FinishGame returns to Menu and shows the
 * record. Camera zoom between sizes 9 and 13 runs in coroutines guarded by cameraAllRdyZoomIn, so
 * each direction runs only from the opposite state.
 */
using Assets.Scripts.Core;
using Assets.Scripts.Core.InternalControllers;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Unity adds an AudioSource when this component is added, so the GetComponent call in Start finds
/// one for RandomSound.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Captured once in Start; Play and Continue put the player back at its x and y but keep its
    /// current z.
    /// </summary>
    private Vector3 _playerStartPosition;
    private GameObject _player;
    private GameObject[] _gates;

    public SpriteRenderer SpriteRendererForDeath;
    public List<AudioClip> AudioSourcesOrgan;
    private AudioSource _audioSource;

    #region ControllView
    public Text TextViewScore;
    public Text TextViewScoreLoseOnce;
    public Text TextViewScoreLoseFinish;

    public Text TextViewScoreBestResult;
    public Text TextViewBestResult;
    public Image RecordImage;
    
    /// <summary>
    /// False from Play until the first Lose of the run; it chooses between the continue panel and
    /// the final lose panel.
    /// </summary>
    private bool AllrdyLosing;

    public GameObject GameMenuPanel;
    public GameObject LoseOncePanel;
    public GameObject LoseFinishPanel;
    public GameObject MainMenuPanel;

    public Text TextViewTimer;
    #endregion

    private GameObject _mainCamera;
    public Animation BackgroundAnimation;


	#region Singlethone

    /// <summary>
    /// Holds the first instance to wake; other scripts reach the shared GameManager through it.
    /// </summary>
    public static GameManager Initiates;

    public static string muravei = string.Empty;

    public void Awake()
    {
        // A second GameManager removes only its own component, not its GameObject, and Initiates
        // keeps the first.
        if (Initiates == null)
            Initiates = this;
        else if (!Initiates.Equals(this))
            Destroy(this);
    }

    #endregion

    #region GameType
    
	private CONSTANTS.GameType gameType;
    
	#endregion

	#region Level

    private int _levelCurrent = 1;
    public int GetCurrentLevel()
    {
        return _levelCurrent;
    }

    #endregion


	#region Score

    private int _score;
    /// <summary>
    /// The part of _score already handed to PrefabController by an earlier Lose in this run. For
    /// example, losing at 5 passes (5, 0); after a continue, losing at 8 passes (8, 5).
    /// </summary>
    private int _scoreCounted;
    /// <summary>
    /// Read in Play before any Lose of the run saves, so FinishGame compares against the best as it
    /// was when the run started.
    /// </summary>
    private int _bestResultBeforeRun;

    public void AddScore()
    {
        _score++;
		// Chained assignment writes the same number to all four score labels.
		this.TextViewScoreBestResult.text = this.TextViewScoreLoseOnce.text = this.TextViewScoreLoseFinish.text  = this.TextViewScore.text = string.Empty + _score;
    }

    public int GetScore()
    {
        return _score;
    }

    public enum State
    {
        Menu,	// After game starts
        Game,	// By pushing "Play"
        Pause,
        Lose,
        Win,
    }

    #endregion
    
	public State state;
    
	private void Start()
    {
        InitSettings();

        _mainCamera = GameObject.FindWithTag("MainCamera");
		
		_audioSource = this.GetComponent<AudioSource>();

        _player = GameObject.FindWithTag("Player");
        _playerStartPosition = _player.transform.localPosition;

       	// Gates start hidden and are only shown by Play or Continue, through the ones kept here:
       	// a tag search finds no hidden object.
       	GameObject[] gates = _gates = GameObject.FindGameObjectsWithTag("Gate");
       	if (gates != null)
       		for (int i = 0; i < gates.Length; i++)
            {
				GameObject gate = gates[i];
				gate.gameObject.SetActive(false);
			}
    }

    private void InitSettings()
    {

    }

    public void TapToTapImage()
    {
        // Only leaves Menu; in any other state the call has no effect.
        if (state.Equals(State.Menu))
            state = State.Game;
    }

    private void Update()
    {
        if (state.Equals(State.Game))
        {
            // Escape during play ends the run through FinishGame without going through Lose, so
            // this score is not saved.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                FinishGame();
                PanelsManager.Initiates.Close(GameMenuPanel);
                PanelsManager.Initiates.Show(MainMenuPanel);
            }

            if (Input.GetKeyDown(KeyCode.Space))
                TapToTapImage();
        }
    }

    public void Pause()
    {
        state = State.Pause;
    }

    public void UnpauseToLose()
    {
        // Moves to Lose only from Pause, and sets the state directly without showing Lose's panels
        // or saving.
        if (state.Equals(State.Pause))
            state = State.Lose;
    }

    public IEnumerator LoseAnimation()
    {
        // Only waits two seconds in total; nothing else happens in it.
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(1);
    }

    public IEnumerator WinAnimation()
    {
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(1);
    }

    public void Lose()
    {
        // Guard keeps repeated hits from saving the score twice and stacking panels while already
        // lost.
        if (state.Equals(State.Lose))
            return;

        // Makes the death overlay opaque; BackTimer and Play set its alpha back to 0.
        SpriteRendererForDeath.color = new Color(1, 1, 1, 1);
        // The score is saved here; FinishGame compares against the best from before the run. Goals
        // counted by a loss before a continue are not added to the total again.
        PrefabController.SetScoreForGameType(CONSTANTS.GameType.Hockey,  _score, _scoreCounted);
        _scoreCounted = _score;
        state = State.Lose;
        _player.GetComponent<PlayerController>().RestartHero();

        // This tag search finds only gates active right now, which is enough to hide them; the
        // cached _gates brings them back later.
        GameObject[] gates = GameObject.FindGameObjectsWithTag("Gate");
        if (gates != null)
            for (int i = 0; i < gates.Length; i++)
            {
                GameObject gate = gates[i];
                gate.gameObject.SetActive(false);
            }

        // Snaps straight to the zoomed-out size without animation and leaves cameraAllRdyZoomIn
        // unchanged.
        _mainCamera.GetComponent<Camera>().orthographicSize = 13;

        if (!AllrdyLosing)
        {
            PanelsManager.Initiates.Show(LoseOncePanel);
            AllrdyLosing = true;
        }
        else
        {
            PanelsManager.Initiates.Show(LoseFinishPanel);
        }

        PanelsManager.Initiates.Close(GameMenuPanel);

        SocialController.Initiates.ShowIntersitial();

        StartCoroutine(LoseAnimation());
    }

    public void TryToContiniuePlay()
    {
        // Everything below runs only when ShowUnity3DAds returns true; otherwise the lose panel
        // stays open.
        if (SocialController.Initiates.ShowUnity3DAds())
        {
            // Clears all enemies so the resumed player starts from an empty field.
            EnemyMovingScript[] enemies =
                Object.FindObjectsOfType<EnemyMovingScript>();

            foreach (EnemyMovingScript enemy in enemies)
            {
                Destroy(enemy.gameObject);
            }

            GameObject puck = _player.GetComponent<PlayerController>().HockeyPuckCurrent;

            // Drops the player's reference to the current puck before play resumes.
            _player.GetComponent<PlayerController>().HockeyPuckCurrent = null;

            PanelsManager.Initiates.Close(LoseOncePanel);
            PanelsManager.Initiates.Show(GameMenuPanel);

            // Does nothing unless cameraAllRdyZoomIn is true; Continue makes the same call three
            // seconds later.
            StartCoroutine(CameraZoomOut());

            StartCoroutine(BackTimer());

            // The delay matches BackTimer's three one-second steps, so play resumes as the
            // countdown label clears.
            Invoke("Continue", 3);
        }
    }

    public IEnumerator BackTimer()
    {
        // Counts 3, 2, 1 one second apart, then clears the label and hides the death overlay.
        TextViewTimer.text = "3";
        
        yield return new WaitForSeconds(1);

        TextViewTimer.text = "2";

        yield return new WaitForSeconds(1);

        TextViewTimer.text = "1";

        yield return new WaitForSeconds(1);

        TextViewTimer.text = string.Empty;
        SpriteRendererForDeath.color = new Color(1, 1, 1, 0);
    }

    private void Continue()
    {
        GameObject[] gates = _gates;
        if (gates != null)
            for (int i = 0; i < gates.Length; i++)
            {
                GameObject gate = gates[i];
                gate.gameObject.SetActive(true);
            }

        // Resets x and y to the start position and keeps the current z.
        _player.transform.localPosition = new Vector3
        {
            x = _playerStartPosition.x,
            y = _playerStartPosition.y,
            z = _player.transform.localPosition.z,
        };

        StartCoroutine(CameraZoomOut());

        state = State.Game;

        RandomSound();
    }

    private void RandomSound()
    {
        // Random.Range with int arguments excludes the upper bound, so any index from 0 to Count -
        // 1 can be picked; an empty list makes the indexer throw.
        _audioSource.clip = AudioSourcesOrgan[Random.Range(0, AudioSourcesOrgan.Count)];
        _audioSource.Play();
    }

    public void FinishGame()
    {
		state = State.Menu;

        BackgroundSpawnArea.Initiates.RestartTimerForColorChange();

        StartCoroutine(CameraZoomIn());

        // The record icon shows only when the score is strictly greater than the best from before
        // the run; an equal score does not count. With no saved best the label shows 0.
        RecordImage.enabled = _score > _bestResultBeforeRun;
		TextViewBestResult.text = string.Empty + System.Math.Max(0, PrefabController.GetScoreForGameType(CONSTANTS.GameType.Hockey));
       
        // Found by tag, so only gates still active are hidden; the one with FirstGate set stays
        // visible in the menu.
        GameObject[] gates = GameObject.FindGameObjectsWithTag("Gate");
       	if (gates != null)
       		for (int i = 0; i < gates.Length; i++)
            {
				GameObject gate = gates[i];
				
                if (gate.GetComponent<GatePuckDetector>().FirstGate)
                    continue;

				gate.gameObject.SetActive(false);
			}
    }

    public void Play()
    {
       	GameObject[] gates = _gates;
       	if (gates != null)
       		for (int i = 0; i < gates.Length; i++)
            {
				GameObject gate = gates[i];
				gate.gameObject.SetActive(true);
			}

        // Hides every active object tagged Plane before the round starts.
        GameObject[] planes = GameObject.FindGameObjectsWithTag("Plane");
        if (planes != null)
            for (int i = 0; i < planes.Length; i++)
            {
                GameObject plane = planes[i];
                plane.SetActive(false);
            }

		GateSpawnController.Initiates.SpawnGate();

		_player.transform.localPosition = new Vector3
        {
            x = _playerStartPosition.x,
            y = _playerStartPosition.y,
            z = _player.transform.localPosition.z,
        };

        BackgroundAnimation.Play();

        SpriteRendererForDeath.color = new Color(1, 1, 1, 0);

        StartCoroutine(CameraZoomOut());

        // Resetting both counters starts a fresh save sequence for the run; see _scoreCounted.
        _score = 0;
        _scoreCounted = 0;
        _bestResultBeforeRun = PrefabController.GetScoreForGameType(CONSTANTS.GameType.Hockey);

        EnemySpawnController.Initiates.ReSkin();

		this.TextViewScoreBestResult.text = this.TextViewScoreLoseOnce.text = this.TextViewScoreLoseFinish.text  = this.TextViewScore.text = string.Empty + _score;

        // Gives the new run its single LoseOncePanel again.
        AllrdyLosing = false;

        state = State.Game;
        
        EnemyMovingScript[] enemies =
            Object.FindObjectsOfType<EnemyMovingScript>();

        foreach (EnemyMovingScript enemy in enemies)
        {
            Destroy(enemy.gameObject);
        }

        RandomSound();
    }

    #region CameraController

    /// <summary>
    /// True while the camera is zoomed in at size 9; each zoom coroutine runs only from the
    /// opposite value and flips it when done.
    /// </summary>
    private bool cameraAllRdyZoomIn = true;

    private IEnumerator CameraZoomOut()
    {
        if (cameraAllRdyZoomIn)
        {
            // 100 steps about 0.01 s apart. From size 9 the delta is 4, so each step adds 0.04 and
            // the camera ends at 13; each wait lasts at least a frame, so the zoom can take longer
            // than one second.
            float stepForTime = 0.01f;
            float allTime = 1f;

            float stepCount = allTime/stepForTime;

            float cameraDeltaZoom = 13 - _mainCamera.GetComponent<Camera>().orthographicSize;

            float cameraStepSize = cameraDeltaZoom/stepCount;

			float i = 0;

            while (i < stepCount)
            {
                _mainCamera.GetComponent<Camera>().orthographicSize += cameraStepSize;
                yield return new WaitForSeconds(stepForTime);
				i++;
            }

			cameraAllRdyZoomIn = false;
        }
    }

    private IEnumerator CameraZoomIn()
    {
        if (!cameraAllRdyZoomIn)
        {
            // With a 1 s step and 1 s total there is one step, so the whole delta is removed at
            // once (13 goes straight to 9); the flag flips a second later.
            float stepForTime = 1;
            float allTime = 1f;

            float stepCount = allTime/stepForTime;

            float cameraDeltaZoom = _mainCamera.GetComponent<Camera>().orthographicSize - 9;
            float cameraStepSize = cameraDeltaZoom/stepCount;

            float i = 0;

            while (i < stepCount)
            {
                _mainCamera.GetComponent<Camera>().orthographicSize -= cameraStepSize;
                yield return new WaitForSeconds(stepForTime);
                i++;
            }
            cameraAllRdyZoomIn = true;
        }
    }

    #endregion
}
