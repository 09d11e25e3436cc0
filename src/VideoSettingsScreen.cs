using UnityEngine;
using System.Collections.Generic;
using System;

public class VideoSettingsScreen : SettingsScreen
{

    private IEnumerable<RenderManager> _renderManagers;

    public GUIStyleAsset toggleOnStyle;
    public GUIStyleAsset toggleOffStyle;
    public GUIStyleAsset settingsItemsLabelLow;

    /*New Styles*/
    public GUIStyleAsset slider;
    public GUIStyleAsset sliderThumb;

    private GUIStyle sliderCustomThumbStyle;


    //if we just loaded into the camera view, show help if we first shown the video screen
    public static event Action<bool> CameraViewChanged = delegate { };

    SetColorCorrect cc;
    private static bool brightnessChanged = false;
    private static bool _isFirstCameraOn = true;

    public static bool isFirstCameraOn
    {
        get { return _isFirstCameraOn; }
        private set { _isFirstCameraOn = value; }
    }


    float sliderBrightnessValue;
    public float SliderBrightnessValue
    {
        set
        {
            sliderBrightnessValue = value;

            cc.colorBrightness = sliderBrightnessValue;
            cc.pImmediateRender = true;

            if (value > SettingsManager.Default.brightness)
            {
                brightnessChanged = true;
            }
            SettingsManager.Default.brightness = sliderBrightnessValue;
        }
    }

    public Camera[] cams;
    Camera bgCam;

    RenderTexture _renderTexture;

    void CreateRenderArea()
    {
        try
        {
            Rect[] _renderRects = new Rect[cams.Length];
            _renderTexture = new RenderTexture(Screen.width, Screen.height, 32);

            for (int i = 0; i < cams.Length; i++)
            {
                // A camera that renders to the area already was turned when the area was made.
                bool turned = cams[i].targetTexture != null;
                cams[i].Reset();
                cams[i].renderingPath = RenderingPath.Forward;
                cams[i].ResetReplacementShader();

                float x = i == 0 ? 0f : Screen.width * 0.5f;
                cams[i].rect = new Rect(x / Screen.width, 0, (Screen.width * 0.5f) / Screen.width, 1f);

                cams[i].targetTexture = _renderTexture;
                if (!turned)
                    cams[i].transform.localRotation *= Quaternion.AngleAxis(-40f, transform.up);
            }

            bgCam = cams[0];
            bgCam.enabled = true;
            _renderTexture.filterMode = FilterMode.Point;
            bgCam.enabled = true;
            cc = bgCam.gameObject.GetComponent<SetColorCorrect>();
            cc.enabled = true;
        }
        catch (NullReferenceException e)
        {
            //the screen will display the old colored background
            Debug.LogException(e);
        }
    }

    void RemoveRenderArea()
    {
        try
        {
            if (cams != null)
            {
                for (int i = 0; i < cams.Length; i++)
                {
                    // The turn of CreateRenderArea is undone.
                    if (cams[i].targetTexture != null)
                        cams[i].transform.localRotation *= Quaternion.AngleAxis(40f, transform.up);
                    cams[i].Reset();
                    cams[i].renderingPath = RenderingPath.Forward;
                    cams[i].ResetReplacementShader();

                    cams[i].targetTexture = null;
                }
            }

            bgCam.enabled = false;
            Destroy(_renderTexture);
        }
        catch (Exception e)
        { }
    }

    protected override void Awake()
    {
        base.Awake();
        #if UNITY_5
        qualityOff_unity_5.image = (Texture)_qualityOffTexture;
        qualityLow_unity_5.image = (Texture)_qualityLowTexture;
        qualityHigh_unity_5.image = (Texture)_qualityHighTexture;
        #endif

        windowStyles[2].tex = _bgTexture;
        windowStyles[2].Width = Settings.initialSettingsScreenWidth;
        windowStyles[2].ResetSize();

        toggleOnStyle = styleManager.GetStyle("CameraToggleOn");
        toggleOffStyle = styleManager.GetStyle("CameraToggleOff");
        settingsItemsLabelLow = styleManager.GetStyle("CameraTextLow");
        slider = styleManager.GetStyle("LightBrightnessSlider");
        sliderThumb = styleManager.GetStyle("LightBrightnessThumb");

        // A non-zero camera view is the first person view.
        settings.Add(new SettingButton("firstPerson", new Rect(2.5f, 3f, 1.4f, .6f), () => SettingsManager.Default.cameraView != 0, () => SetCameraView(1)));
        settings.Add(new SettingButton("thirdPerson", new Rect(4.1f, 3f, 1.4f, .6f), () => SettingsManager.Default.cameraView == 0, () => SetCameraView(0)));
        foreach (SettingButton b in settings)
            b.SetOnLabels(toggleOnStyle.GetGUIStyle(), toggleOffStyle.GetGUIStyle());

    }

    protected void OnEnable()
    {

        var camsUi  = cams;
        if (camsUi == null)
        {
            camsUi = new[] {
                    GameObject.Find("ppCamera").gameObject.camera,
                     GameObject.Find("ppBackgroundCamera").gameObject.camera,
             };

        }
        cams = camsUi;
        cc = camsUi[0].GetComponent<SetColorCorrect>();
        for (int i = 0; i < camsUi.Length; i++)
        {
            var manager = camsUi[i].GetComponent<UniversalRenderManager>();
            manager.enabled = true;
            manager.currentMode = RenderMode.CIRCLE;
            manager.targetWidth = Screen.width / 2;
            manager.currentFace = (FaceMode)(i + 1);
        }
        if (SettingsManager.Default.cameraView != 0)
        {
            CreateRenderArea();
        }
        RenderingProfile.vertexLit = true;
        RenderingProfile.forwardAdd = true;
        SliderBrightnessValue = SettingsManager.Default.brightness;

        //THIS IS INCREDIBLY HACKY
        if (isFirstCameraOn && SettingsManager.Default.cameraView != 0)
        {
            isFirstCameraOn = false;
            CameraViewChanged(!isFirstCameraOn);
        }

        if (Application.isEditor)
        {
            if (settingsManager != null)
            {
                settingsManager.VideoSettings = (VideoSettingsScreen)screens[0];
            }
        }
    }

    protected void OnDisable()
    {
        RenderingProfile.vertexLit = false;
        RenderingProfile.forwardAdd = false;
        RemoveRenderArea();
    }

    protected override void OnGUI()
    {
        base.OnGUI();
        GUI.Label(GridRect(2.5f, 4.2f, 3f, .4f), Localization.Get("brightness"), settingsItemsLabelLow.GetGUIStyle());
        float brightness = GUI.HorizontalSlider(GridRect(2.5f, 4.7f, 3f, .3f), sliderBrightnessValue, 0f, 1f, slider.GetGUIStyle(), sliderThumb.GetGUIStyle());
        if (brightness != sliderBrightnessValue)
            SliderBrightnessValue = brightness;
    }

    /// <summary>
    /// Stores the view, shows or removes the render areas with it and tells the camera switchers.
    /// </summary>
    void SetCameraView(int view)
    {
        SettingsManager.Default.cameraView = view;
        if (view != 0)
            CreateRenderArea();
        else
            RemoveRenderArea();
        CameraViewChanged(view != 0);
    }
}
