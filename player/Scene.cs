// The scene Unity built from its scene file, rebuilt in code: one row an object (name | tag | components | x,y),
// the prefabs Instantiate clones, the physics of the ring, the inspector values no code sets, and one wiring rule:
// a null public GameObject field gets the object named fieldNames["class.field"] or fieldNames["field"] or the
// field's name with a capital first letter; a null Sprite / AudioClip field gets a blank placeholder named after it.
// An object the code never finds by name is named after its main component with a capital first letter.
// World: 100 pixels a unit, camera at (0,0) showing x -3.2..3.2, y -5.68..5.68; UI objects sit in canvas pixels.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build runs in a fixed order: objects, prefab templates, ring triggers, physics, sheet sizes,
/// inspector values, then wiring. Each step sees what the earlier ones made.
/// </summary>
public static class Scene
{
	// name | tag | components | x,y (world units; empty = 0,0)
	static readonly string[] table = {
		"Main Camera|MainCamera|gameMain charaData controlManager musicManager iMobileManager AudioSource Camera",
		"EffectManager||effectManager AudioSource", "IMobileFunctions||iMobileFunctions", "SoundButton||soundButton Image AudioSource",
		// the ring and the wrestlers: ring centre (0,0) (dohyou.Effect* put it at y 0), P1 right (controlManager: x >= 0 is P1's half), P2 left
		"Dohyou||dohyou SpriteRenderer", "DohyouHappa||dohyouHappa SpriteRenderer", "DohyouLight1||dohyouLight1 SpriteRenderer", "DohyouLight2||dohyouLight2 SpriteRenderer",
		"ShadowP1|Shadow1|shadow1 Rigidbody2D CircleCollider2D|1.2,0", "ShadowP2|Shadow2|shadow2 Rigidbody2D CircleCollider2D|-1.2,0",
		"P1||p1", "HeadP1||head1 SpriteRenderer", "BodyP1||body1 SpriteRenderer", "Arrow1||arrow1", "P1Unknown||p1Unknown", "Cursor1||cursor1",
		"P2||p2", "HeadP2||head2 SpriteRenderer", "BodyP2||body2 SpriteRenderer", "Arrow2||arrow2", "P2Unknown||p2Unknown", "Cursor2||cursor2",
		"ShadowPartner||shadowPartner|2.6,-2", "Partner||partner", "HeadPartner||headPartner SpriteRenderer", "BodyPartner||bodyPartner SpriteRenderer",
		"ShadowPaku||shadowPaku|-2,1.5", "Paku||paku", "HeadPaku||headPaku SpriteRenderer", "BodyPaku||bodyPaku SpriteRenderer",
		"ShadowPero||shadowPero|2,1.5", "Pero||pero", "HeadPero||headPero SpriteRenderer", "BodyPero||bodyPero SpriteRenderer",
		"Audience||audience SpriteRenderer", "Spotlight||spotlight SpriteRenderer", "StageLight||stageLight SpriteRenderer",
		"Carten1||carten1 SpriteRenderer", "Carten2||carten2 SpriteRenderer", "Wall||wall|0,5",
		"TargetCoin|PointTarget|CircleCollider2D|-2.4,-4.9", "TargetPower|PointTarget|CircleCollider2D|0,-4.9", "TargetPersis|PointTarget|CircleCollider2D|2.4,-4.9",
		// character plates and texts
		"Name1||name1 Text", "Title1||title1 Text", "TitleKana1||titleKana1 Text", "PowerNum1||powerNum1 Text", "PersisNum1||persisNum1 Text", "NamePlate1||namePlate1",
		"Name2||name2 Text", "Title2||title2 Text", "TitleKana2||titleKana2 Text", "PowerNum2||powerNum2 Text", "PersisNum2||persisNum2 Text", "NamePlate2||namePlate2",
		"TitleAfter||titleAfter Text", "TitleKanaAfter||titleKanaAfter Text", "TitleUpBox||titleUpBox AudioSource", "FaceName||faceName Text", "FaceImage||faceImage Image",
		"CharaTalkBox||charaTalkBox Image", "CharaTalkBoxCloud||charaTalkBoxCloud Image", "CharaTalkText||charaTalkText Text", "Vs||vs",
		"MatchRoundText||matchRoundText Text", "MatchLeftText||matchLeftText Text", "MatchRecordBox||matchRecordBox", "MatchRecordNum||matchRecordNum Text", "MatchRecordText||matchRecordText Text",
		"CoinNumUnder||coinNumUnder Text", "UnderPlate||underPlate", "FadeWhite||fade Image", "FadeBlack||fade Image",
		// title, menu, help
		"StartButtonTitle||startButtonTitle AudioSource", "HelpButtonTitle||helpButtonTitle AudioSource", "TweetButton||tweetButton AudioSource", "LineButton||lineButton AudioSource",
		"MoreButton||moreButton AudioSource", "MoreGamesButton||moreGamesButton AudioSource", "SbgBanner||sbgBanner Image AudioSource", "BackButton||backButton AudioSource", "HomeButton||homeButton AudioSource",
		"MenuControler||menuControler", "SelectMenuButtonLeft||selectMenuButtonLeft AudioSource", "SelectMenuButtonRight||selectMenuButtonRight AudioSource",
		"Mode1Instruction||mode1Instruction", "Mode1Button||mode1Button Text AudioSource", "Mode2Instruction||mode2Instruction", "Mode2Button||mode2Button Text AudioSource",
		"Mode3Instruction||mode3Instruction", "Mode3Button||mode3Button AudioSource", "Mode4Instruction||mode4Instruction",
		"PrologueButton||prologueButton AudioSource", "KingAppearButton||kingAppearButton AudioSource", "EpilogueButton||epilogueButton AudioSource", "KingAppearText||kingAppearText",
		"PrologueText||prologueText Text", "PrologueTextKana||prologueTextKana Text",
		"HelpControler||helpControler", "Help1||help1", "Help2||help2", "SelectHelpButtonLeft||selectHelpButtonLeft AudioSource", "SelectHelpButtonRight||selectHelpButtonRight AudioSource",
		// story talk, touch to go on
		"HiyokoTalkBox||hiyokoTalkBox", "HiyokoTalkText||hiyokoTalkText Text", "OyakataTalkBox||oyakataTalkBox", "OyakataTalkText||oyakataTalkText Text",
		"TwinTalkBox||twinTalkBox", "TwinTalkText||twinTalkText Text", "GrandmaTalkBox||grandmaTalkBox", "GrandmaTalkText||grandmaTalkText Text",
		"TouchButton||touchButton AudioSource", "TouchText||touchText Text", "Finger||finger", "FingerShadow||fingerShadow", "TapSpot||tapSpot",
		// before match, instructions, match, after match, continue, gathering
		"SelectMatchButton1||selectMatchButton1 AudioSource", "SelectMatchButton2||selectMatchButton2 AudioSource", "SelectMatchButton3||selectMatchButton3 AudioSource",
		"SelectButtonLeft1||selectButtonLeft1 AudioSource", "SelectButtonRight1||selectButtonRight1 AudioSource", "SelectButtonLeft2||selectButtonLeft2 AudioSource", "SelectButtonRight2||selectButtonRight2 AudioSource",
		"CharaChangeButton||charaChangeButton AudioSource", "StartButton||startButton AudioSource", "OkButton||okButton AudioSource",
		"Instruction1||instruction1", "Instruction2||instruction2", "InstructionBoard||instructionBoard", "InstructionBlack||instructionBlack", "InstructionPause||instructionPause",
		"InstructionCursor1||instructionCursor1", "InstructionCursor2||instructionCursor2", "InstructionArrow1||instructionArrow1", "InstructionArrow2||instructionArrow2",
		"Finger1||finger1", "Finger2||finger2",
		"PauseButton||pauseButton AudioSource", "PauseMask||pauseMask", "ResumeButton||resumeButton AudioSource", "QuitButton||quitButton AudioSource",
		"PrizeButton||prizeButton AudioSource", "FromContinueButton||fromContinueButton AudioSource", "FromBeginningButton||fromBeginningButton AudioSource",
		"FromContinueText||fromContinueText Text", "FromContinueTextKana||fromContinueTextKana Text", "YesButton||yesButton AudioSource", "NoButton||noButton AudioSource",
		"GatheringTimeLeft||gatheringTimeLeft Text AudioSource", "GatheringEnd||gatheringEnd AudioSource",
		// fashion change (8), buying (17), fashion show (9)
		"FashionBoxU||fashionBoxU", "FashionHeadU||fashionHeadU Image", "FashionBodyU||fashionBodyU Image", "FashionNameU||fashionNameU Text", "FashionPageU||fashionPageU Text",
		"FashionCostU||fashionCostU Text", "FashionDoscoinU||fashionDoscoinU Image", "FashionAbilityU||fashionAbilityU Text", "PowerNumUnderU||powerNumUnderU Text", "PersisNumUnderU||persisNumUnderU Text",
		"SelectButtonLeftU||selectButtonLeftU AudioSource", "SelectButtonRightU||selectButtonRightU AudioSource", "ChangeButtonU||changeButtonU AudioSource",
		"ChangeTextU||changeTextU", "EquipmentTextU||equipmentTextU", "BuyTextU||buyTextU", "BuyKanaU||buyKanaU",
		"FashionBoxO||fashionBoxO", "FashionHeadO||fashionHeadO Image", "FashionBodyO||fashionBodyO Image", "FashionNameO||fashionNameO Text", "FashionPageO||fashionPageO Text",
		"FashionCostO||fashionCostO Text", "FashionDoscoinO||fashionDoscoinO Image", "FashionAbilityO||fashionAbilityO Text", "PowerNumUnderO||powerNumUnderO Text", "PersisNumUnderO||persisNumUnderO Text",
		"SelectButtonLeftO||selectButtonLeftO AudioSource", "SelectButtonRightO||selectButtonRightO AudioSource", "ChangeButtonO||changeButtonO AudioSource",
		"ChangeTextO||changeTextO", "EquipmentTextO||equipmentTextO", "BuyTextO||buyTextO", "BuyKanaO||buyKanaO",
		"FashionBoxBG||fashionBoxBG", "FashionBG||fashionBG Image", "FashionNameBG||fashionNameBG Text", "FashionPageBG||fashionPageBG Text", "FashionCostBG||fashionCostBG Text",
		"FashionDoscoinBG||fashionDoscoinBG Image", "SelectButtonLeftBG||selectButtonLeftBG AudioSource", "SelectButtonRightBG||selectButtonRightBG AudioSource", "ChangeButtonBG||changeButtonBG AudioSource",
		"ChangeTextBG||changeTextBG", "EquipmentTextBG||equipmentTextBG", "BuyTextBG||buyTextBG", "BuyKanaBG||buyKanaBG",
		"FashionHead||fashionHead Image", "FashionBody||fashionBody Image",
		"BuyConfirmationBox||buyConfirmationBox", "BuyFashionHead||buyFashionHead Image", "BuyFashionBody||buyFashionBody Image", "BuyFashionBG||buyFashionBG Image",
		"BuyFashionName||buyFashionName Text", "BuyFashionCost||buyFashionCost Text", "BuyFashionAbility||buyFashionAbility Text",
		"StartShowButton||startShowButton AudioSource",
	};

	// objects kept out of the running set, cloned by Instantiate (same row format)
	static readonly string[] prefabs = {
		"Ready||ready SpriteRenderer", "Nokotta||nokotta SpriteRenderer AudioSource", "NokottaSmall||nokottaSmall SpriteRenderer AudioSource",
		"Win||win SpriteRenderer AudioSource", "Lose||lose SpriteRenderer AudioSource", "WinStarCurrent||winStarCurrent SpriteRenderer", "WinStarPresent||winStarPresent SpriteRenderer",
		"Balloon||balloon SpriteRenderer", "SmallLetter||smallLetter SpriteRenderer", "Letter||letter SpriteRenderer", "UnkleUp||unkleUp SpriteRenderer", "King||king SpriteRenderer",
		"Grandma||grandma SpriteRenderer", "Unkle||unkle SpriteRenderer", "Heart||heart SpriteRenderer Rigidbody2D",
		"StarCoin||starCoin SpriteRenderer Rigidbody2D CircleCollider2D", "StarPower||starPower SpriteRenderer Rigidbody2D CircleCollider2D", "StarPersis||starPersis SpriteRenderer Rigidbody2D CircleCollider2D",
		"NabePower|Nabe|nabePower SpriteRenderer Rigidbody2D CircleCollider2D", "NabePersis|Nabe|nabePersis SpriteRenderer Rigidbody2D CircleCollider2D",
		"NabeCat|NabeCat|nabeCat SpriteRenderer Rigidbody2D CircleCollider2D AudioSource", "Ghost||ghost SpriteRenderer AudioSource", "EatTextM||crapTextTouch SpriteRenderer",
		"ChopCat||chopCat Rigidbody2D CircleCollider2D", "ChopSuka1||chopSuka1 Rigidbody2D CircleCollider2D", "ChopS1||chopS1 Rigidbody2D CircleCollider2D",
		"ChopM1||chopM1 Rigidbody2D CircleCollider2D", "ChopL1||chopL1 Rigidbody2D CircleCollider2D", "ChopSuka2||chopSuka2 Rigidbody2D CircleCollider2D",
		"ChopS2||chopS2 Rigidbody2D CircleCollider2D", "ChopM2||chopM2 Rigidbody2D CircleCollider2D", "ChopL2||chopL2 Rigidbody2D CircleCollider2D",
		"Sweat||SpriteRenderer", "LoseSweat1||loseSweat1 SpriteRenderer", "LoseSweat2||loseSweat2 SpriteRenderer", "CatText||catText SpriteRenderer",
		"CrapS||crap SpriteRenderer", "CrapM||crap SpriteRenderer", "CrapL||crap SpriteRenderer",
		"CrapTextSuka||crapText SpriteRenderer", "CrapTextS||crapText SpriteRenderer", "CrapTextM||crapText SpriteRenderer", "CrapTextL||crapText SpriteRenderer",
		"ShockS||SpriteRenderer", "ShockM||SpriteRenderer", "ShockL||SpriteRenderer", "Pi1|Pi|SpriteRenderer", "Pi2|Pi|SpriteRenderer",
	};

	// where a field's object is not its capitalised name ("" = set by the code at run time, left empty)
	static readonly Dictionary<string, string> fieldNames = new Dictionary<string, string> {
		{"mainCamera", "Main Camera"}, {"effManager", "EffectManager"}, {"arrowP1", "Arrow1"}, {"arrowP2", "Arrow2"},
		{"backBut", "BackButton"}, {"iMobileFuncs", "IMobileFunctions"}, {"c1", "Carten1"}, {"c2", "Carten2"},
		{"fasBG", "FashionBG"}, {"fasHeadU", "FashionHeadU"}, {"fasBodyU", "FashionBodyU"}, {"fasHeadO", "FashionHeadO"}, {"fasBodyO", "FashionBodyO"},
		{"gm", "Grandma"}, {"uk", "Unkle"}, {"doscoin", "StarCoin"}, {"effectManager.nokotta", "Ready"},
		{"p1.loseSweatL", "LoseSweat1"}, {"p1.loseSweatR", "LoseSweat1"}, {"p2.loseSweatL", "LoseSweat2"}, {"p2.loseSweatR", "LoseSweat2"},
		{"paku.shadowP1", "ShadowPaku"}, {"pero.shadowP1", "ShadowPero"}, {"partner.shadowP1", "ShadowPartner"},
		{"shadow1.chopSuka", "ChopSuka1"}, {"shadow1.chopS", "ChopS1"}, {"shadow1.chopM", "ChopM1"}, {"shadow1.chopL", "ChopL1"},
		{"shadow2.chopSuka", "ChopSuka2"}, {"shadow2.chopS", "ChopS2"}, {"shadow2.chopM", "ChopM2"}, {"shadow2.chopL", "ChopL2"},
		{"parent", ""}, {"target", ""}, {"currentAudioClip", ""}, {"tempAudioClip", ""},
	};

	// ring geometry (world units): the straw-bale rope on radius 2.5, "Out" from radius 2.9 outwards, shadows radius 0.45
	const float RopeRadius = 2.5f, OutRadius = 2.9f, ShadowRadius = 0.45f;

	// the canvas hierarchy: a text moves and hides with the panel it sits on (child -> parent)
	public static readonly Dictionary<string, string> parents = new Dictionary<string, string>();
	/// <summary>
	/// Each row is parent:children, and a child named twice keeps the last parent. Chains go
	/// several levels, e.g. PrologueText -&gt; PrologueButton -&gt; Mode4Instruction -&gt;
	/// MenuControler.
	/// </summary>
	static Scene() {
		foreach (string row in new[] {
			"NamePlate1:Name1 Title1 TitleKana1 PowerNum1 PersisNum1", "NamePlate2:Name2 Title2 TitleKana2 PowerNum2 PersisNum2",
			"TitleUpBox:TitleAfter TitleKanaAfter", "CharaTalkBox:CharaTalkText", "UnderPlate:CoinNumUnder", "MenuControler:Mode1Instruction Mode2Instruction Mode3Instruction Mode4Instruction",
			"Mode1Instruction:Mode1Button", "Mode2Instruction:Mode2Button", "Mode3Instruction:Mode3Button", "Mode4Instruction:PrologueButton KingAppearButton EpilogueButton",
			"PrologueButton:PrologueText PrologueTextKana", "HiyokoTalkBox:HiyokoTalkText", "OyakataTalkBox:OyakataTalkText", "TwinTalkBox:TwinTalkText", "GrandmaTalkBox:GrandmaTalkText",
			"FromContinueButton:FromContinueText FromContinueTextKana", "BuyConfirmationBox:BuyFashionName BuyFashionCost BuyFashionAbility",
			"FashionBoxU:FashionNameU FashionPageU FashionCostU FashionAbilityU PowerNumUnderU PersisNumUnderU ChangeTextU EquipmentTextU BuyTextU",
			"FashionBoxO:FashionNameO FashionPageO FashionCostO FashionAbilityO PowerNumUnderO PersisNumUnderO ChangeTextO EquipmentTextO BuyTextO",
			"FashionBoxBG:FashionNameBG FashionPageBG FashionCostBG ChangeTextBG EquipmentTextBG BuyTextBG" })
			foreach (string child in row.Split(':')[1].Split(' ')) parents[child] = row.Split(':')[0];
	}

	/// <summary>
	/// Keyed by row name. Only rows go in, so the ring triggers never do, and for a repeated name
	/// the first object stays.
	/// </summary>
	public static readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
	public static readonly List<string> Unplaced = new List<string>();   // components or fields the build could not resolve

	public static void Start(string prefsPath) { Engine.Reset(prefsPath); Build(); }

	public static void Build()
	{
		// Cleared so a rebuild on level load starts with no objects or problems left from the last
		// build.
		Objects.Clear(); Unplaced.Clear();
		Engine.Loading = true;
		// Table rows are made first and the prefab rows follow, so a table row keeps any name they
		// share.
		foreach (string row in table) Make(row);
		var templates = new List<GameObject>();
		// Prefab templates go into Objects like the rest, so Physics, Inspector and Wire below
		// still reach them after MakePrefab.
		foreach (string row in prefabs) templates.Add(Make(row));
		foreach (GameObject go in templates) Engine.MakePrefab(go);
		Ring();
		Physics();
		Sheets();
		Inspector();
		foreach (GameObject go in Objects.Values) Wire(go);
		Engine.EndLoading();
	}

	static GameObject Make(string row)
	{
		string[] c = row.Split('|');
		var go = new GameObject(c[0]);
		if (c[1] != "") go.tag = c[1];
		foreach (string type in c[2].Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			Type t = Find(type);
			// A class no assembly has is listed in Unplaced, and the object is built without it.
			if (t == null) Unplaced.Add(c[0] + ": no class " + type); else go.AddComponent(t);
		}
		// The fourth column is optional. Without it the object stays at 0,0, and z is always 0.
		if (c.Length > 3) { string[] p = c[3].Split(','); go.transform.position = new Vector3(F(p[0]), F(p[1]), 0); }
		// A repeated name keeps the first object in Objects. The later one is built but is
		// reachable only through the returned value.
		if (!Objects.ContainsKey(c[0])) Objects[c[0]] = go;
		return go;
	}

	static float F(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	static Type Find(string name)
	{
		Assembly game = typeof(gameMain).Assembly, engine = typeof(GameObject).Assembly;
		// The game assembly is searched first, so a game class wins over a UnityEngine or
		// UnityEngine.UI type of the same name.
		return game.GetType(name) ?? engine.GetType("UnityEngine." + name) ?? engine.GetType("UnityEngine.UI." + name);
	}

	/// <summary>
	/// Null when the row is absent or lacks T. Inspector dereferences the result directly, so every
	/// name it uses must exist with that component.
	/// </summary>
	static T Get<T>(string name) where T : Component { return Objects.TryGetValue(name, out GameObject go) ? go.GetComponent<T>() : null; }

	// the "Out" region is a fence of trigger circles whose inner edge is OutRadius; the "Rope" a chain of small triggers on RopeRadius
	static void Ring()
	{
		// 16 circles of radius 1.6 are centred 4.5 out, one every 22.5°, so the inner edge is 4.5
		// - 1.6 = 2.9. Neighbours sit about 1.76 apart, under the 3.2 diameter, so the fence has
		// no gaps.
		for (int i = 0; i < 16; i++) Trigger("Out", "Out", 1.6f, OutRadius + 1.6f, i * Mathf.PI / 8);
		// 32 circles of radius 0.2 sit every 11.25° on radius 2.5. Centres about 0.49 apart leave
		// gaps near 0.09, far narrower than a 0.9 wide shadow.
		for (int i = 0; i < 32; i++) Trigger("Rope", "Rope", 0.2f, RopeRadius, i * Mathf.PI / 16);
	}

	static void Trigger(string name, string tag, float radius, float distance, float angle)
	{
		// Made outside Make, so these triggers are not in Objects. Physics, Inspector and Wire
		// never see them.
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(distance * Mathf.Cos(angle), distance * Mathf.Sin(angle), 0);
		var c = go.AddComponent<CircleCollider2D>(); c.radius = radius; c.isTrigger = true;
	}

	// top-down ring: no gravity anywhere; shadows slide to a stop; stars and targets meet as triggers
	static void Physics()
	{
		foreach (GameObject go in Objects.Values) {
			var rb = go.GetComponent<Rigidbody2D>();
			// Drag is 2 for the shadows, none for the Chop objects, and 1 for everything else with
			// a body.
			if (rb != null) { rb.gravityScale = 0; rb.drag = go.tag == "Shadow1" || go.tag == "Shadow2" ? 2f : go.name.StartsWith("Chop") ? 0f : 1f; }
			var col = go.GetComponent<CircleCollider2D>();
			if (col == null) continue;
			// Order matters here. Shadow tags and the Chop and Nabe names keep solid colliders.
			// Every other circle collider becomes a trigger: 0.4 for PointTarget, 0.2 otherwise.
			if (go.tag == "Shadow1" || go.tag == "Shadow2") col.radius = ShadowRadius;
			else if (go.name.StartsWith("Chop")) col.radius = 0.3f;
			else if (go.name.StartsWith("Nabe")) col.radius = 0.4f;
			else { col.radius = go.tag == "PointTarget" ? 0.4f : 0.2f; col.isTrigger = true; }   // stars and their targets
		}
	}

	// how many placeholder sprites Resources.LoadAll gives: enemy sheets are indexed (type-1)%16; hiyoko sheets by fashion id
	static void Sheets()
	{
		foreach (string s in new[] { "Heads", "Bodies" }) {
			// The buyFashion scripts index the hiyoko sheets by buyFashionID, so with 16 sprites a
			// sheet that id must stay 0..15.
			for (int i = 1; i <= 5; i++) Resources.SheetSizes["Sprites/Enemy" + s + i] = 16;
			for (int i = 1; i <= 2; i++) Resources.SheetSizes["Sprites/Hiyoko" + s + i] = 16;
		}
	}

	// values the scene held in the inspector and no code sets
	static void Inspector()
	{
		var menu = Get<menuControler>("MenuControler"); menu.currentMenuNum = 1; menu.nextMenuNum = 1; menu.maxMenuNum = 4;   // four menu pages (mode1..4Instruction)
		var help = Get<helpControler>("HelpControler"); help.currentMenuNum = 1; help.nextMenuNum = 1; help.maxMenuNum = 2;   // two help pages (help1, help2)
		Get<Text>("Mode1Button").text = "ストーリー"; Get<Text>("Mode2Button").text = "たいせん";                              // labels no code writes
		Get<gameMain>("Main Camera").retryCost = 10;                                                            // coins a retry after a story loss costs (yesButton in 14)
		// the CPU's move table, one entry per opponent id (0..52): move type 0..3 growing with the id, 2.0 s between moves down to 1.0 s
		var cm = Get<controlManager>("Main Camera");
		cm.cpuMoveType = new int[53]; cm.cpuMoveInterval = new float[53];
		// Type uses integer division: ids 0..12 get 0, 13..25 get 1, 26..38 get 2, and 39..52 get
		// 3 (52/13 = 4 is capped). The interval is 2.0 s at id 0, 1.5 s at 26 and 1.0 s at 52.
		for (int i = 0; i < 53; i++) { cm.cpuMoveType[i] = Math.Min(3, i / 13); cm.cpuMoveInterval[i] = 2f - i / 52f; }
		var fn = Get<faceName>("FaceName"); fn.width = 1; fn.height = 1;                                        // its shown scale
		Objects["NabeCat"].GetComponent<nabeCat>().width = 1; Objects["NabeCat"].GetComponent<nabeCat>().height = 1;
		var em = Get<effectManager>("EffectManager");                                                         // P1 right, P2 left, centre
		// All effect positions sit at z -3, and P1's x values mirror P2's. Star x values spread
		// from the single star: 1.2 ± 0.3 for two, 1.2 ± 0.5 for three.
		em.position1 = new Vector3(1.2f, 1.5f, -3); em.position2 = new Vector3(-1.2f, 1.5f, -3); em.position3 = new Vector3(0, 1.5f, -3);
		em.position1Star1of1 = new Vector3(1.2f, -1, -3); em.position1Star1of2 = new Vector3(0.9f, -1, -3); em.position1Star2of2 = new Vector3(1.5f, -1, -3);
		em.position1Star1of3 = new Vector3(0.7f, -1, -3); em.position1Star3of3 = new Vector3(1.7f, -1, -3);
		em.position2Star1of1 = new Vector3(-1.2f, -1, -3); em.position2Star1of2 = new Vector3(-1.5f, -1, -3); em.position2Star2of2 = new Vector3(-0.9f, -1, -3);
		em.position2Star1of3 = new Vector3(-1.7f, -1, -3); em.position2Star3of3 = new Vector3(-0.7f, -1, -3);
		Objects["Heart"].GetComponent<heart>().inPower = 100;                                                 // heart.In pushes towards the ring with it
		foreach (string n in new[] { "Win", "Lose", "CrapTextSuka", "CrapTextS", "CrapTextM", "CrapTextL", "CrapS", "CrapM", "CrapL", "ShockS", "ShockM", "ShockL" })
			Objects[n].GetComponent<SpriteRenderer>().sprite = new Sprite("Effects/" + n);                        // the bout's hit and result plates
		// the show's guests: no code or data names their ids; chosen here: Paku = 45 (かば山, a hippo's bite), Pero = 10 (こいぬ花, a puppy's lick)
		Get<paku>("Paku").charaID = Get<shadowPaku>("ShadowPaku").charaID1 = Get<headPaku>("HeadPaku").charaID1 = Get<bodyPaku>("BodyPaku").charaID1 = 45;
		Get<pero>("Pero").charaID = Get<shadowPero>("ShadowPero").charaID1 = Get<headPero>("HeadPero").charaID1 = Get<bodyPero>("BodyPero").charaID1 = 10;
	}

	// every public field of every component: GameObject -> its object; Sprite / AudioClip -> a placeholder named after the field
	static void Wire(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>()) {
			Type t = c.GetType();
			// Only the game's own classes are wired. Unity components keep whatever the build set.
			if (t.Assembly != typeof(gameMain).Assembly || t.Namespace == "UnityEngine" || t.Namespace == "UnityEngine.UI") continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				// A field already holding a live object is kept. Values set earlier survive, and a
				// second pass changes nothing.
				if (f.GetValue(c) is UnityEngine.Object v && v != null) continue;
				// Lookup order is "class.field", then "field", then the capitalised name. E.g.
				// p1.loseSweatR -> LoseSweat1, arrowP1 -> Arrow1, dohyou -> Dohyou.
				if (!fieldNames.TryGetValue(t.Name + "." + f.Name, out string name) && !fieldNames.TryGetValue(f.Name, out name))
					name = char.ToUpperInvariant(f.Name[0]) + f.Name.Substring(1);
				// "" marks a field the game sets at run time. It stays null.
				if (name == "") continue;
				// Only GameObject, Sprite and AudioClip fields get a value. Other object types,
				// and arrays such as Sprite[], are left as they are.
				if (f.FieldType == typeof(GameObject)) {
					// A missing object is recorded in Unplaced, and the field stays null.
					if (Objects.TryGetValue(name, out GameObject target)) f.SetValue(c, target);
					else Unplaced.Add(t.Name + "." + f.Name + ": no object " + name);
				}
				else if (f.FieldType == typeof(Sprite)) f.SetValue(c, new Sprite(f.Name));
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
			}
		}
	}
}
