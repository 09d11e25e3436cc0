/*
 * Plays the winning outcome of the first phase and ends it. Initialize slows the belt, astronaut
 * and cutscene clips, fills the pan and clip names, and builds an oxygen value of 100 shown
 * through an OxygenHUD on the bar renderer. Activate registers the SkipForwardPhase1_Win command,
 * finds the camera control and scene manager, caches the rennie renderers and hands the
 * astronaut's pose to the active character. Public steps then switch cameras and start the tumble
 * and helmet views. DoFade ends with a fade-out whose callback marks the cutscene complete and
 * runs the skip command. Deactivate, in scene index 1, records the spaceship among the broken
 * parts, then resets the camera and switches off this object's timer screens.
 */
using System;
using Game.Core;
using Game.GalaxyBuilder;
using UnityEngine;

public class Cutscene_Phase1_WIN : CutScene
{
       public CharacterStateManager characterStateManager;
       protected CameraControl _camControl;
       protected SceneManager _sceneManager;
       public Material oxygenMaterial;
       private Oxygen oxygen;
       private OxygenHUD oxygenHUD;
       public Transform cameraNode;
       public string clip_idle;
       public string clip_release;
       public Animation cutsceneAnimation;
       public string[] pans;
       public Animation astronautAnimation;
       public string flyawayAnim;
       public string tumblingAnim;
       public Animation beltAnimation;
       public string beltAnim;
       public TextMesh percentageText;
       public TextMesh descriptionText;
       public string normalOxygenKey;
       public string lowOxygenKey;
       public Renderer oxygenBarRenderer;
       public CameraParentedPosition parentedCamScript;
       public CameraParentedPosition parentedCamScript2;
       public Transform earthPos;
       public Renderer[] fpsRenderers;
       public Renderer astroBodyRenderer;
       public string defaultLayer;
       public string helmetLayer;
       private Renderer[] rennies;
       private bool cutsceneComplete;
       private bool fadeComplete;
       private FadeManager.FadeHandle fadeHandle;

       private void Start()
       {
       }

       protected override void Initialize()
       {
               if (this.percentageText == null)
               {
                       // Without an assigned text, the TextMesh on the oxygen bar's object is
                       // used; it is null if that object has none.
                       this.percentageText = this.oxygenBarRenderer.GetComponent<TextMesh>();
               }
               this.beltAnimation[this.beltAnimation.clip.name].speed = 0.4f;
               this.astronautAnimation[this.astronautAnimation.clip.name].speed = 0.4f;
               this.cutsceneAnimation[this.cutsceneAnimation.clip.name].speed = 0.4f;
               // pans needs at least two slots.
               this.pans[0] = this.cutsceneAnimation.clip.name;
               this.pans[1] = "MISSION_11_WIN_PAN_v000g";
               this.beltAnim = this.beltAnimation.clip.name;
               this.flyawayAnim = this.astronautAnimation.clip.name;
               this.tumblingAnim = "AlternateWinScene_1_stableWithConstantSpin";
               // A new Oxygen object with low standby off, starting at 100, is the HUD's data
               // source. The HUD also gets the bar, both texts, both keys and the bar material.
               this.oxygen = new Oxygen();
               this.oxygen.SetUseLowStandby(false);
               this.oxygen.currentOxygen=100f;
               this.oxygenHUD = new OxygenHUD
               {
                       oxygenBar = this.oxygenBarRenderer,
                       percentageText = this.percentageText,
                       oxygenObject = this.oxygen,
                       oxygenKey = this.normalOxygenKey,
                       oxygenLowKey = this.lowOxygenKey,
                       descriptionText = this.descriptionText
               };
               this.oxygenHUD.SetMaterial(this.oxygenMaterial);
       }

       protected override void Activate()
       {
               // Skipping forward moves past this cutscene once it is complete (the fade-out has ended).
               this.cutsceneComplete = false;
               // The flag is cleared before the command is registered, so a run of the command
               // before completion does nothing.
               Facade.Instance.commands["SkipForwardPhase1_Win"] = (a, b) => { if (this.cutsceneComplete) this.Skip(); };
               this._camControl= (CameraControl)FindObjectOfType(typeof(CameraControl));
               this._sceneManager=(SceneManager)FindObjectOfType(typeof(SceneManager));
               WJLogger.Log("On Cutscene Initialize");
               if (this.parentedCamScript == null)
               {
                       this.parentedCamScript = (CameraParentedPosition)FindObjectOfType(typeof(CameraParentedPosition));
               }
               LORNETIARenniesScript[] renniesScripts = UnityEngine.Object.FindObjectsOfType<LORNETIARenniesScript>();
               // Renderers are cached on the first Activate only, while the flag is cleared on
               // every rennie found each time.
               if (this.rennies == null)
               {
                       this.rennies = new Renderer[renniesScripts.Length];
                       for (int i = 0; i < renniesScripts.Length; i++)
                       {
                               this.rennies[i] = renniesScripts[i].renderer;
                       }
               }
               for (int i = 0; i < renniesScripts.Length; i++)
               {
                       renniesScripts[i].isNewActiveRennieCam = false;
               }
               this._camControl.SkipCameraScript("Game_3FFMPSControlledCamera");
               // The character handoff is skipped when no CharacterStateManager is assigned.
               // Otherwise the character takes the marker's world position and Euler angles before
               // the marker moves under the TransformMarker parent.
               if(this.characterStateManager!=null)
               {
                 characterStateManager.ActiveCharacter().Position=new Vector3(ActiveShipController.GetActiveAstronautPositions().transform.position.x, ActiveShipController.GetActiveAstronautPositions().transform.position.y, ActiveShipController.GetActiveAstronautPositions().transform.position.z);
                 characterStateManager.ActiveCharacter().Rotation=ActiveShipController.GetActiveAstronautPositions().transform.eulerAngles;
                 ActiveShipController.GetActiveAstronautPositions().transform.parent=Facade.Instance.GetOrCreateEmptyParentOf(Tags.TransformMarker);
               }
       }

       private void DeactivateRennies()
       {
               // rennies is filled by Activate, which must have run first.
               foreach (Renderer ren in this.rennies)
                       ren.renderer.enabled=false;
       }

       private void ActivateRennies()
       {
               // Only the first cached renderer is shown, so at least one rennie must have been
               // found.
               this.rennies[0].renderer.enabled=true;
       }

       public void CutsceneComplete()
       {
               // The flag is set before the command runs, so the command registered in Activate
               // reaches Skip.
               this.cutsceneComplete = true;
               Facade.Instance.ExecuteNamedCommand("SkipForwardPhase1_Win", null, null);
       }

       protected override void Deactivate()
       {
               WJLogger.Log("mission _sceneManager" + this._sceneManager);
               WJLogger.Log("mission _sceneManager.GetCurrentSceneIndex" + this._sceneManager.CurrentSceneIndex);
               // The current objective is troubleshot and the spaceship recorded only when the
               // scene manager reports scene index 1.
               if (this._sceneManager.CurrentSceneIndex == 1)
               {
                       Game.Core.Galaxy galaxy;
                       galaxy = WorldController.Instance.Galaxies[Scenario.Instance.CurrentUserGalaxy];
                       int currentMissionIndex;
                       currentMissionIndex = galaxy.CurrentMissionNodeIndex;
                       galaxy.GetCurrentObjective().Troubleshoot(galaxy.GetMissionNode(currentMissionIndex));
                       PlanetInstance spaceship;
                       spaceship = galaxy.GetInstanceByName("Spaceship");
                       ShipInstance ship;
                       // The Spaceship instance must be a ShipInstance; the explicit cast throws
                       // otherwise.
                       ship = (ShipInstance)spaceship;
                       // The ship is added under its ruleset's element prefab only if that key is
                       // absent, so a repeated pass keeps the first entry.
                       if(SpaceshipSystemManager.BrokenParts.ContainsKey(ship.ruleset.ElementPrefab)==false)
                       {
                         SpaceshipSystemManager.BrokenParts.Add(ship.ruleset.ElementPrefab, ship);
                       }
               }
               CameraParentedPosition activeHelmetCameraParent;
               activeHelmetCameraParent= ActiveShipController.GetActiveHelmetCameraParent();
               activeHelmetCameraParent.relativePosition(Vector3.zero);
               this._camControl.CurrentCameraScript=null;
               this.DeactivateRennies();
               foreach(TimerScreen screen in this.GetComponents<TimerScreen>())
               {
                 screen.enabled=false;
               }
       }

       public void SetCam2()
       {
               this.parentedCamScript2.relativePosition(this.cutsceneAnimation.transform.localPosition);
               this.parentedCamScript2.relativeRotation(this.cutsceneAnimation.transform.localRotation.eulerAngles);
       }

       public void SetCam()
       {
               // The first pan clip is started before the camera control loads Pan_A. The two mode
               // checks only log.
               this.cutsceneAnimation.Play(this.pans[0]);
               if (this._camControl.currentCameraMode==CameraControl.CameraMode.HelmetCam)
               {
                       WJLogger.Log("-------cutscene1 win --------- FF HELMET CAM?");
               }
               if (this._camControl.currentCameraMode==CameraControl.CameraMode.CutsceneCam)
               {
                       WJLogger.Log("-------cutscene1 win --------- FF CS CAM?");
               }
               this._camControl.load("Pan_A");
       }

       public void DoTumblingAnim()
       {
               WJLogger.Log("DO TUMBLE ANIM");
               // With WrapMode.Once the tumble plays a single time, and a fade length of 0
               // switches to it at once.
               this.astronautAnimation[this.tumblingAnim].wrapMode = WrapMode.Once;
               this.astronautAnimation.CrossFade(this.tumblingAnim, 0f);
       }

       public void SetFPSMode()
       {
               // Run before completion, the skip command finds cutsceneComplete false and does
               // nothing. It skips only if CutsceneComplete has already run.
               Facade.Instance.ExecuteNamedCommand("SkipForwardPhase1_Win");
               this._camControl.CurrentCameraScript = null;
               this.fpsRenderers = ActiveShipController.GetHelmetFPSRenderers();
               this.astroBodyRenderer = ActiveShipController.GetSpacesuitBodyRenderer();
               if (this.fpsRenderers != null)
               {
                       Transform cameraSpot;
                       cameraSpot = ActiveShipController.GetHelmetFPSCameraSpot();
                       // Each helmet renderer is shown and the suit body goes under the FPS camera
                       // spot. With an empty array, the body stays where it is.
                       for (int i = 0; i < this.fpsRenderers.Length; i++)
                       {
                               this.fpsRenderers[i].enabled = true;
                               this.astroBodyRenderer.transform.parent = cameraSpot;
                       }
               }
               else
               {
                       WJLogger.Log("no helmet for fps cam in winscene1");
               }
       }

       public void EndFPSMode()
       {
               // Uses the arrays fetched by the last SetFPSMode, or the inspector values if it has
               // not run. The body returns under the helmet graphics spot with zero local position
               // and rotation and unit scale.
               if (this.fpsRenderers != null)
               {
                       Transform graphic;
                       graphic = ActiveShipController.GetHelmetGraphicsSpotTransform();
                       for (int i = 0; i < this.fpsRenderers.Length; i++)
                       {
                               this.fpsRenderers[i].enabled = false;
                               this.astroBodyRenderer.transform.parent = graphic;
                               this.astroBodyRenderer.transform.localPosition = Vector3.zero;
                               this.astroBodyRenderer.transform.localEulerAngles = Vector3.zero;
                               this.astroBodyRenderer.transform.localScale = Vector3.one;
                       }
               }
               else
               {
                       WJLogger.Log("no helmet for fps cam in winscene1");
               }
       }

       public void DoFade()
       {
               // The handle is kept for the 1 second fade-out, at whose end the cutscene is complete.
               this.fadeHandle = FadeManager.Instance.FadeOut(1f, this.CutsceneComplete);
       }
}
