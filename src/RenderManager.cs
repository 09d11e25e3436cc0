/*
 * Camera component, which RequireComponent ensures is present, keeping a stack of culling masks
 * with push and pop methods and an original mask.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Camera))]
public class RenderManager : MonoBehaviour
{
    private Stack<int> cullingMaskStack;
    
    private Camera camera;
    
    private int _originalMask;

    public int originalMask
    {
        set
        {
        }
    }

    private void Start()
    {
    }
    
    public void PushCullingMask(int cullingMask)
    {
    }
    
    public void PopCullingMask()
    {
    }
}
