using UnityEngine;
using Xunit;

// One test for each thing the game does, then the rules they rest on; each through the scene of
// example/Scene.cs and the host's commands. One class, so that they run one at a time.
public class JobTests {
	public JobTests() {
		Scene.Build();
	}

	static void Play(params string[] lines) {
		foreach (string line in lines) Assert.Null(Program.Run(line));
	}

	static GameObject At(string path) {
		return Scene.Find(path);
	}

	static tk2dSprite Sprite(string path) {
		return At(path).GetComponent<tk2dSprite>();
	}

	static void Logged(string text) {
		Assert.Contains(Player.log, line => line.Contains(text));
	}

	static void Position(float x, float y, float z, Vector3 p) {
		Assert.Equal(new float[] { x, y, z }, new float[] { p.x, p.y, p.z });
	}

	[Fact]
	public void TitleScreenIntro() {
		Play("frames 90");
		float spin = At("mainScreen/start").transform.rotation.eulerAngles.z;
		Play("frames 1");
		Assert.NotEqual(spin, At("mainScreen/start").transform.rotation.eulerAngles.z);
		Play("frames 60");
		Logged("RevMob showAds");
		Assert.Equal(0, At("mainScreen/logo").transform.position.x);
		Assert.Equal(-350, At("mainScreen/music").transform.position.y);
		Assert.Equal(-25, At("mainScreen/character").transform.position.y);
		Position(1, 1, 1, At("mainScreen/start").transform.localScale);
		Assert.True(At("mainScreen/start").collider.enabled);
	}

	[Fact]
	public void MusicToggle() {
		Play("frames 1", "send mainScreen musicToggle");
		Assert.True(AudioListener.pause);
		Assert.Equal("click", At("mainScreen").audio.lastPlayed.name);
		Play("send mainScreen musicToggle");
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void StartLeadsToSelection() {
		Play("frames 1", "send mainScreen switchToTitleScreen");
		Position(1000, 0, 9, At("mainScreen").transform.position);
		Position(0, 0, 9, At("characterSelection").transform.position);
		Assert.True(At("mainScreen").audio.isPlaying);
	}

	[Fact]
	public void BackToTitleReplaysIntro() {
		Play("frames 150", "send mainScreen switchToTitleScreen", "send characterSelection switchToMainScreen");
		Position(1000, 0, 9, At("characterSelection").transform.position);
		Position(0, 0, 9, At("mainScreen").transform.position);
		Assert.False(At("mainScreen/start").collider.enabled);
		Assert.Equal(2, Player.log.FindAll(line => line.Contains("RevMob showAds")).Count);
		Play("frames 150");
		Assert.True(At("mainScreen/start").collider.enabled);
		Assert.Equal(0, At("mainScreen/logo").transform.position.x);
	}

	[Fact]
	public void PickAPatient() {
		Play("frames 1", "press game/tools/water", "touch game/tools/water/mainCollider game/mouth", "frames 30");
		Assert.NotEqual(28, Sprite("game/tools/glass").spriteId);
		Play("send characterSelection switchToNextScreen girl");
		Position(1000, 0, 9, At("characterSelection").transform.position);
		Position(0, 0, 9, At("game").transform.position);
		Assert.True(At("game/girl").activeSelf);
		Assert.False(At("game/boy").activeSelf);
		Assert.Equal(28, Sprite("game/tools/glass").spriteId);
		Assert.Equal(Sprite("game/teeth/d1").color, Sprite("game/teeth/d1").tempColor);
		Assert.Equal(0, Sprite("game/teeth/d1/sticker").color.a);
		Assert.DoesNotContain(Player.log, line => line.Contains("has no receiver"));
	}

	[Fact]
	public void TeethPatternAndUndo() {
		Sprite("game/teeth/u5/hole").color = new Color(1, 1, 1, 0);
		Play("frames 1", "send game/teeth generatePattern");
		Color yellow = new Color(1, 1, 0.41f, 1);
		foreach (tk2dSprite tooth in At("game/teeth").GetComponent<teeth>()._teeth) {
			int spots = 0;
			foreach (string spot in new string[] { "tartar", "dirt", "hole" }) {
				if (At("game/teeth/" + tooth.name + "/" + spot).activeSelf) spots++;
				Assert.Equal(Color.white, Sprite("game/teeth/" + tooth.name + "/" + spot).color);
			}
			Assert.Equal(tooth.tempColor, tooth.color);
			Assert.True(tooth.color == Color.white && spots <= 1 || tooth.color == Color.gray && spots == 0 || tooth.color == yellow && spots == 1);
			Assert.True(At("game/teeth/" + tooth.name + "/sticker").activeSelf);
			Assert.Equal(0, Sprite("game/teeth/" + tooth.name + "/sticker").color.a);
		}
		tk2dSprite d3 = Sprite("game/teeth/d3");
		Color before = d3.color;
		d3.color = new Color(1, 0, 0, 0);
		d3.SetSprite(60);
		Sprite("game/teeth/d3/hole").color = new Color(1, 1, 1, 0);
		Sprite("game/teeth/d3/sticker").color = Color.white;
		Play("send game/teeth undo");
		Assert.Equal(before, d3.color);
		Assert.Equal(31, d3.spriteId);
		Assert.Equal(Color.white, Sprite("game/teeth/d3/hole").color);
		Assert.Equal(0, Sprite("game/teeth/d3/sticker").color.a);
		Assert.True(At("game/teeth").audio.isPlaying);
	}

	[Fact]
	public void DragAToolAndPutItBack() {
		Play("frames 1", "press game/tools/drill");
		Assert.True(At("game/tools/tip").activeSelf);
		Assert.Equal(55, Sprite("game/tools/tip").spriteId);
		Assert.Equal("drill", At("game/tools/drill").GetComponent<tk2dSpriteAnimator>().playing);
		Play("drag game/tools/drill 1000 1000");
		Position(190, 410, -6, At("game/tools/drill").transform.localPosition);
		Play("release game/tools/drill");
		Assert.False(At("game/tools/drill/mainCollider").collider.enabled);
		Assert.Null(At("game/tools/drill").GetComponent<tk2dSpriteAnimator>().playing);
		Play("frames 10", "press game/tools/probe", "release game/tools/probe", "frames 40");
		Assert.True(At("game/tools/probe/mainCollider").collider.enabled);
		Position(-320, -200, -5, At("game/tools/drill").transform.localPosition);
		Assert.True(At("game/tools/drill/mainCollider").collider.enabled);
		Assert.False(At("game/tools/tip").activeSelf);
	}

	[Fact]
	public void PaletteToolsAreClampedToTheirSide() {
		Play("frames 1", "press game/tools/polish", "drag game/tools/polish -5000 -5000");
		Position(110, -80, -6, At("game/tools/polish").transform.localPosition);
		Play("release game/tools/polish", "press game/tools/suck", "drag game/tools/suck -5000 -5000");
		Position(20, -80, -6, At("game/tools/suck").transform.localPosition);
	}

	[Fact]
	public void DrillAHoleAndScrapeTartar() {
		Play("frames 1", "press game/tools/drill", "press game/tools/handpiece",
			"touch game/tools/drill/mainCollider game/teeth/d3/hole", "touch game/tools/handpiece/mainCollider game/teeth/d4/tartar", "frames 11");
		Assert.Equal(0.95f, Sprite("game/teeth/d3/hole").color.a);
		Assert.Equal(0.95f, Sprite("game/teeth/d4/tartar").color.a);
		Play("frames 240");
		Assert.True(Sprite("game/teeth/d3/hole").color.a <= 0);
		Assert.True(Sprite("game/teeth/d4/tartar").color.a <= 0);
		Assert.Null(At("game/teeth/d3/hole").GetComponent<OtherProgressiveActions>());
	}

	[Fact]
	public void DrillActsOnlyOnAFullyVisibleHoleWhilePressed() {
		Sprite("game/teeth/d3/hole").color = new Color(1, 1, 1, 0.5f);
		Play("frames 1", "press game/tools/drill", "touch game/tools/drill/mainCollider game/teeth/d3/hole", "frames 30");
		Assert.Equal(0.5f, Sprite("game/teeth/d3/hole").color.a);
		Play("release game/tools/drill", "frames 40", "touch game/tools/drill/mainCollider game/teeth/d4/hole", "frames 30");
		Assert.Equal(1, Sprite("game/teeth/d4/hole").color.a);
	}

	[Fact]
	public void ProbeDirtAway() {
		Play("frames 1", "touch game/tools/probe/mainCollider game/teeth/d3/dirt");
		Assert.Equal(0, Sprite("game/teeth/d3/dirt").color.a);
		Assert.Equal("probe action", At("game/tools/probe/mainCollider").audio.lastPlayed.name);
		GameObject copy = At("dirt(Clone)");
		Assert.False(copy.collider.enabled);
		Play("frames 60");
		Assert.True(copy.transform.position.y < -60);
		Assert.True(copy.GetComponent<tk2dSprite>().color.a < 1);
		Play("frames 200");
		Assert.Null(At("dirt(Clone)"));
	}

	[Fact]
	public void WhitenAYellowTooth() {
		Sprite("game/teeth/d3").color = new Color(1, 1, 0.41f, 1);
		Play("frames 1", "press game/tools/whitener", "touch game/tools/whitener/mainCollider game/teeth/d3",
			"touch game/tools/whitener/mainCollider game/teeth/d4");
		Assert.Null(At("game/teeth/d4").GetComponent<Whitener>());
		Assert.True(At("game/tools/whitener/mainCollider").audio.isPlaying);
		Play("frames 11");
		Assert.Equal(0.46f, Sprite("game/teeth/d3").color.b, 3);
		Play("frames 140");
		Assert.True(Sprite("game/teeth/d3").color.b >= 1);
		Assert.Null(At("game/teeth/d3").GetComponent<Whitener>());
		Play("release game/tools/whitener");
		Assert.False(At("game/tools/whitener/mainCollider").audio.isPlaying);
	}

	[Fact]
	public void RinseAndSuckStopAtTheEnds() {
		Play("frames 1", "press game/tools/water", "touch game/tools/water/mainCollider game/mouth");
		Assert.True(At("game/tools/water/water").activeSelf);
		Play("frames 11");
		Assert.Equal(27, Sprite("game/tools/glass").spriteId);
		Play("frames 200");
		Assert.Equal(19, Sprite("game/tools/glass").spriteId);
		Play("release game/tools/water", "press game/tools/suck", "touch game/tools/suck/mainCollider game/mouth", "frames 11");
		Assert.False(At("game/tools/water/water").activeSelf);
		Assert.Equal(20, Sprite("game/tools/glass").spriteId);
		Play("frames 200");
		Assert.Equal(28, Sprite("game/tools/glass").spriteId);
	}

	[Fact]
	public void PullAToothAndFitANewOne() {
		Play("frames 1", "press game/tools/forcep", "touch game/tools/forcep/mainCollider game/teeth/d3",
			"release game/tools/forcep", "leave game/tools/forcep game/mouth", "frames 20");
		Assert.Equal(1, Sprite("game/teeth/d3").color.a);
		Play("frames 20");
		Logged("Break the Tooth");
		Assert.Equal(0, Sprite("game/teeth/d3").color.a);
		Assert.Equal(0, Sprite("game/teeth/d3/hole").color.a);
		Assert.True(At("game/teethWindow").activeSelf);
		Assert.False(At("game/undo").activeSelf);
		Play("send referenceForcep msg @game/teethWindow/gold");
		Assert.Equal(new Color(1, 1, 1, 1), Sprite("game/teeth/d3").color);
		Assert.Equal(60, Sprite("game/teeth/d3").spriteId);
		Assert.False(At("game/teethWindow").activeSelf);
		Assert.True(At("game/undo").activeSelf);
	}

	[Fact]
	public void PolishInAColour() {
		Play("frames 1", "send game/tools/polish/mainCollider showPalette @game/tools/polish/2");
		Assert.True(At("game/palette").activeSelf);
		Assert.False(At("game/undo").activeSelf);
		Play("send game/tools/polish/mainCollider msg @game/palette/red", "touch game/tools/polish/mainCollider game/teeth/d3");
		Assert.False(At("game/palette").activeSelf);
		Assert.True(At("game/undo").activeSelf);
		Assert.Equal(new Color(1, 0, 0, 1), Sprite("game/tools/polish/2").color);
		Assert.Equal(new Color(1, 0, 0, 1), Sprite("game/teeth/d3").color);
	}

	[Fact]
	public void PolishIsWhiteUntilChosenAndMissesAPulledTooth() {
		Sprite("game/teeth/d3").color = Color.gray;
		Sprite("game/teeth/d4").color = new Color(0.5f, 0.5f, 0.5f, 0);
		Play("frames 1", "touch game/tools/polish/mainCollider game/teeth/d3", "touch game/tools/polish/mainCollider game/teeth/d4");
		Assert.Equal(Color.white, Sprite("game/teeth/d3").color);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0), Sprite("game/teeth/d4").color);
	}

	[Fact]
	public void StickersAndTheEraser() {
		Play("frames 1", "send game/tools/sticker/mainCollider showSticker @game/palette");
		Assert.True(At("game/palette").activeSelf);
		Play("send game/tools/sticker/mainCollider msgSticker @game/palette/star", "touch game/tools/sticker/mainCollider game/teeth/d3/sticker");
		Assert.False(At("game/palette").activeSelf);
		Assert.Equal(40, Sprite("game/tools/sticker/1").spriteId);
		Assert.Equal(40, Sprite("game/teeth/d3/sticker").spriteId);
		Assert.Equal(1, Sprite("game/teeth/d3/sticker").color.a);
		Play("send game/tools/sticker/mainCollider msgSticker @game/palette/eraser", "touch game/tools/sticker/mainCollider game/teeth/d3/sticker");
		Assert.Equal(0, Sprite("game/teeth/d3/sticker").color.a);
	}

	[Fact]
	public void ExitDialog() {
		Play("frames 1", "key Escape", "frames 1");
		Assert.Equal(-1000, Camera.main.transform.position.y);
		Play("click 1", "frames 1");
		Assert.Equal(0, Camera.main.transform.position.y);
		Play("click 1", "frames 1", "send exit Cancel");
		Assert.Equal(0, Camera.main.transform.position.y);
		Assert.True(At("exit").audio.isPlaying);
		Play("send exit Ok");
		Logged("Exit App");
		Assert.True(Player.quit);
	}

	[Fact]
	public void BannerAd() {
		Play("frames 1");
		Logged("Banner unexpected_platform, 320x50, Top");
		Logged("test devices SIMULATOR 1827CFCF2488C6EA01FDA8694EAE1786; keywords game; gender Male; birthday 1989-01-01; child-directed False; extras color_bg=9B30FF");
		Logged("Banner shown");
		Logged("HandleFailedToReceiveAd event received with message: no ad network here");
		Object.Destroy(At("ads"));
		Play("frames 1");
		Logged("Banner destroyed");
	}

	[Fact]
	public void TopAppAd() {
		Play("send referenceForcep topAppAd @referenceForcep");
		Logged("PlayHaven RequestPlayHavenContent");
		Assert.DoesNotContain(Player.log, line => line.Contains("has no receiver"));
	}
}
