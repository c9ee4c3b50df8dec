/*
 * Runs the continue-with-keys flow after a crash. While the game state is 2 and the game hasn't
 * ended, it shows an alert offering to spend life keys, phrasing it from Facebook scores when
 * logged in. The static status drives the steps: 1 once the alert is shown, 2 to try spending keys
 * (then 3), 4 to request an in-app purchase, 5 while waiting for the response, and 6 to retry
 * after it. Keys live in PlayerPrefs under "keysCount", and each paid continue doubles the price
 * of the next.
 */
using UnityEngine;

using System;
using System.Xml.Serialization;


public class KeysManager : MonoBehaviour {
	
	//****************Needed in The Editor******************
	public Transform keysAlert;
	public Transform keysHeart;
	public GUITexture keysButton;
	public Transform hideBg;
	//*******************************************
	private AKLabel alertLabel;
	private AKLabel keysCountLabel;
	private AKLabel keysRequiredLabel;
	public Transform labelPrefab;
	/// <summary>
	/// Keys needed for the next continue; starts at 1 and doubles after each paid continue.
	/// </summary>
	private int requiredKeys;
	
	
	//******************************************Script Components********************************
	
	
		public AutoCam autocamScript;
		public AnimationPlaying animationPlayingScript;
		public Transform player;
		public Transform maincamera;
		public CarUserControl carUserScript;
	
	
	//**********************Control this script from GUI***********
	
	public GUITexture endScreen;
	public GUITexture continueButton;
	public GUITexture buyButton;
	public EndGame endGameScript;
	//*****************************************************
	
	bool flag;

	public Transform root;
    
	//*********************Keys Packs******************************
	
	private int keysPack;
	/// <summary>
	/// Keys per pack, indexed from 1; indices 0 and 7 to 9 stay 0.
	/// </summary>
	private static int[] availablePacks;
	/// <summary>
	/// Prices in cents for packs 1 to 4; 99 is shown as $0.99.
	/// </summary>
	private int[] packsPrices;

	public static int status;
	/// <summary>
	/// Set to 0 when a RewindUnit is added after a hit and back to 1 in continueTheGame, so one hit
	/// adds one RewindUnit until the next continue removes it.
	/// </summary>
	private int scriptFlag = 1;
	
	void Awake()
	{	
       
	}
	
	void Start () {
		// GetInt gives 0 for a missing key, so 5 keys are granted only on the first run.
		if(PlayerPrefs.GetInt("keysFlag") == 0)
		{
			PlayerPrefs.SetInt("keysCount", 5);
			print ("keys..................................................");
			PlayerPrefs.SetInt("keysFlag", 1);
		}
		
		// Label size follows screen width: 960 pixels gives y 24 and x 31.2, so the alert text is
		// 23.4 and the other labels 24.
		float y = ((24*Screen.width)/960f);
		float x = y*1.3f;

		requiredKeys = 1;
		
		availablePacks = new int[10];
		packsPrices =    new int[10];
		
		availablePacks[1] = 25;
		availablePacks[2] = 75;
		availablePacks[3] = 135;
		availablePacks[4] = 240;
		
		availablePacks[5] = 175;
		availablePacks[6] = 270;
		
		packsPrices   [1] = 99;
		packsPrices   [2] = 199;
		packsPrices   [3] = 299;
		packsPrices   [4] = 399;
		
		buyButton.enabled = false;
		
		alertLabel = new AKLabel(labelPrefab,new Vector3( keysAlert.guiTexture.pixelInset.x+keysAlert.guiTexture.pixelInset.width/2,keysAlert.guiTexture.pixelInset.y+keysAlert.guiTexture.pixelInset.height/2-x*1,10),"Use Life Keys To Continue..?",x*0.75f);
		alertLabel.setAnchor(TextAnchor.MiddleCenter);
		alertLabel.setAlignment(TextAlignment.Center);
		alertLabel.self.parent = keysAlert;
		alertLabel.setColor(Color.white);
		
		// Placeholder text; displayContinueOptions replaces it before the label is shown.
		keysCountLabel = new AKLabel(labelPrefab, new Vector3( keysAlert.guiTexture.pixelInset.x+keysAlert.guiTexture.pixelInset.width*0.20f,keysAlert.guiTexture.pixelInset.y+keysAlert.guiTexture.pixelInset.height*0.87f,10),"345",y);
		keysCountLabel.setAnchor(TextAnchor.MiddleCenter);
		keysCountLabel.setAlignment(TextAlignment.Center);
		keysCountLabel.self.parent = keysAlert;
		keysCountLabel.setColor(Color.white);
		
		keysRequiredLabel = new AKLabel(labelPrefab, new Vector3( keysButton.pixelInset.x+keysButton.pixelInset.width*0.1f,keysButton.pixelInset.y+keysButton.pixelInset.height*0.3f,14),"45",y);
		keysRequiredLabel.setAnchor(TextAnchor.MiddleLeft);
		keysRequiredLabel.setAlignment(TextAlignment.Center);
		keysRequiredLabel.self.parent = keysAlert;
		keysRequiredLabel.setColor(Color.white);

		alertLabel.setActive(false);
		keysCountLabel.setActive(false);
		keysRequiredLabel.setActive(false);
		
		keysAlert.guiTexture.enabled = false;
		keysHeart.guiTexture.enabled = false;
		hideBg.active = false;
		
	
				status = 0;



	}
	
	void displayKey()
	{
	}

	
	// Update is called once per frame
	void Update () {
		// The alert is built on the first frame of state 2; once keysAlert is visible, later
		// frames skip it so the labels aren't reset.
		if(Constant_Init.gameState == 2 && !endGameScript.end_game && !flag)
		{
			if(keysAlert.guiTexture.enabled==false)
			{
				displayContinueOptions();
				
				
				endScreen.enabled = true;
				continueButton.enabled = true;
			}

		}
		else
		{
			// Any other state hides every part of the alert each frame.
			keysAlert.guiTexture.enabled = false;
			keysHeart.guiTexture.enabled = false;
			
			endScreen.enabled = false;
			continueButton.enabled = false;
			buyButton.enabled = false;
			
			alertLabel.setActive(false);
			keysCountLabel.setActive(false);
			keysRequiredLabel.setActive(false);
		}
		
		if(HitWalls.gotHit && scriptFlag == 1)
		{
			scriptFlag = 0;
			root.gameObject.AddComponent<RewindUnit>();
		}
		if(status == 0)
		{
			hideBg.active = false;
		}

		// Moving to 3 right after the attempt makes it run once per request.
		if(status == 2)
		{
			tryContinueTheGame();
			status = 3;
		}
		
		// Status is set to 5 before the request so it is made once; 5 keeps the background cover
		// on while waiting.
		if(status == 4)
		{

				status = 5;
				buyThisKeyPack();

		}
			
		if(status == 5)
		{
				hideBg.active = true;
		}

		// Status returns to 0 before retrying, so if keys are still short the buy offer shows
		// again and waits for a new request.
		if(status == 6)
		{
			status = 0;
			tryContinueTheGame();
		}
		
		// A nonzero response ends a purchase: -1 adds nothing, any other value adds the pack at
		// response minus 4, so 6 adds pack 2's 75 keys. Either way the flow retries through status
		// 6.
		if(JCBridge.inAppResponse != 0)
		{
			if(JCBridge.inAppResponse != -1)
			{
				int packIndex = JCBridge.inAppResponse-4;
				if(packIndex >= 0 && packIndex < availablePacks.Length)
				{
					PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[packIndex]);
				}
				status = 6;
			}
			else
			{
				status = 6;
			}
			
			// Clearing the response keeps it from being applied again on the next frame.
			JCBridge.inAppResponse = 0;
		}
	}

	void buyThisKeyPack()
	{

		// The request id is the pack number plus 4, matching the minus 4 applied to the response
		// in Update.
		switch(keysPack)
		{
			case 1:
				JCBridge.inAppRequest = 5;
			break;
			case 2:
				JCBridge.inAppRequest = 6;
			break;
			case 3:
				JCBridge.inAppRequest = 7;
			break;	
			case 4:
				JCBridge.inAppRequest = 8;
			break;
		}

	}


	/// <summary>
	/// Adds the chosen pack's keys directly and moves to status 6 to retry.
	/// </summary>
	void addThisKeyPack()
	{
		switch(keysPack)
		{
			case 1:
				PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[1]);
				status = 6;
			break;
			case 2:
				PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[2]);
				status = 6;
			break;
			case 3:
				PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[3]);
				status = 6;
			break;	
			case 4:
				PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[4]);
				status = 6;
			break;
		}

	}
	
	void displayContinueOptions()
	{

		print("displayContinueOptions");
		alertLabel.setString("Use Life Keys To Continue?");
		if(FacebookInterface.isLoggedIn)
		{
			string name = FacebookInterface.names[0];
			int score = FacebookInterface.scores[0];
			Texture photo = FacebookInterface.photos[0];
		
			
			// Keeps the last entry, in list order, that isn't the player and beats this run; if
			// none does, the first entry stays.
			for(int i=0;i<FacebookInterface.scores.Length;i++ )
			{
				if(FacebookInterface.names[i] != FacebookInterface.playerName
					&& FacebookInterface.scores[i] > AnimationPlaying.score)
				{
					name = FacebookInterface.names[i];
					score = FacebookInterface.scores[i];
					photo = FacebookInterface.photos[i];
				}
			}
			
			// Example: a run of 50, a saved best of 80 and a rival at 90 give "You Are Just 30
			// Points Away To Beat Your Best Score".
			if(score<=AnimationPlaying.score )
			{
				alertLabel.setString("Dont Let Others To Beat Your Score.\nUse Life Keys To Continue?");
				photo = FacebookInterface.playerPhoto;
			}
			else if(AnimationPlaying.score<PlayerPrefs.GetInt("playerScore"))
			{
				alertLabel.setString("You Are Just "+ ( PlayerPrefs.GetInt("playerScore")-AnimationPlaying.score ) +" Points Away To Beat Your Best Score.\nUse Life Keys To Continue?");
				photo = FacebookInterface.playerPhoto;
			}
			else
			{
				alertLabel.setString("You Are Just "+ ( score-AnimationPlaying.score ) +" Points Away To Beat "+name+"'s Score.\nUse Life Keys To Continue?");
			}
		
			keysHeart.guiTexture.texture = photo;
		}
		
		
		
		
		
		keysCountLabel.setString(""+PlayerPrefs.GetInt("keysCount"));
		keysRequiredLabel.setString(""+requiredKeys);
		
		
		keysAlert.guiTexture.enabled = true;
		keysHeart.guiTexture.enabled = true;
		
		
		
		alertLabel.setActive(true);
		keysCountLabel.setActive(true);
		keysRequiredLabel.setActive(true);
		
		keysAlert.position = new Vector3(0,0,keysAlert.position.z);
		keysHeart.position = new Vector3(0,0,keysHeart.position.z);

		// Status 1 marks the alert as shown and waiting for a choice.
		status = 1;
	}
	
	void continueTheGame()
	{
		Time.timeScale = 1;
		flag = true;
		
		HitWalls.gotHit = false;
		
		endScreen.enabled = false;
		continueButton.enabled = false;
		buyButton.enabled = false;
		AnimationPlaying.rewind = true;
		carUserScript.enabled = false;
		
		
		
		player.animation.enabled = true;
		carUserScript.enabled = true;
		
		flag = false;
		
		animationPlayingScript.respawnPlayer = true;
		AnimationPlaying.restartTime = true;
		AnimationPlaying.gameOver = false;
		autocamScript.enabled = true;
		AnimationPlaying.rewind = false;
		scriptFlag = 1;
		// Removes the RewindUnit added after the hit; with scriptFlag back at 1, the next hit can
		// add a new one.
		Destroy(root.gameObject.GetComponent<RewindUnit>());
		maincamera.localEulerAngles = new Vector3(0,0,0);

	}
	
	void tryContinueTheGame()
	{
		print("continueTheGame");
		if(requiredKeys <= PlayerPrefs.GetInt("keysCount"))
		{
			PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")-requiredKeys);

			continueTheGame();
			
			// Each paid continue doubles the cost: 1, 2, 4, 8 keys.
			requiredKeys = requiredKeys*2;
			print("Continuing Keys");
		}
		else
		{
			print("No Keys");
			
			// Picks pack i+1 when the shortfall reaches pack i's size. Example: a shortfall of 100
			// passes 25 and 75 but not 135, so pack 3 with 135 keys is offered; a shortfall of 10
			// keeps pack 1.
			keysPack = 1;
			for(int i=1;i<=3;i++)
			{
				if((requiredKeys-PlayerPrefs.GetInt("keysCount") )>= availablePacks[i] )
					keysPack = i+1;
			}
			
			keysCountLabel.setString(""+PlayerPrefs.GetInt("keysCount"));
			keysRequiredLabel.setString("");
			
			// Dividing by 100d shows 199 cents as 1.99.
			alertLabel.setString("You Need More "+(requiredKeys-PlayerPrefs.GetInt("keysCount"))  +
				" Keys To Continue.\nBuy " +availablePacks[keysPack]+
				" Keys For $"+packsPrices[keysPack]/100d+"?");
			
			keysAlert.active = true;
			keysHeart.active = true;
			buyButton.enabled = true;
			
			continueButton.enabled = false;
			
			keysAlert.position = new Vector3(0,0,keysAlert.position.z);
			keysHeart.position = new Vector3(0,0,keysHeart.position.z);
		}
	}
}
