/*
 * Holds the state of a Direct3D 11 renderer: COM pointers for the device, context, swap chain,
 * shaders, buffers and sampler, plus frame-timing counters, mouse-driven camera offsets and three
 * unmanaged matrices. The constructor sets every pointer to null and allocates the matrices.
 * Callers store the current tick in dwTimeCur before calling CalculateFrameRate, and pass mouse
 * state to TransformCameraUser on each input event. Stop and Finish only set flags, and nothing
 * shown reads them.
 */
using XIDE3D;
using System.Runtime.InteropServices;

public class Rendering
{

	public uint GetTicks()
	{
		return Module1.GetTickCount();
	}

	public void Stop()
	{
		this.working = false;
	}

	public void Finish()
	{
		this.finish = true;
	}

	public void CalculateFrameRate()
	{

		// frameRate counts calls since lastTick, and once 1000 or more ticks have passed that
		// count moves to lastFrameRate and restarts. Because the subtraction is unsigned, it stays
		// correct when the tick counter wraps. Example: lastTick 5000, dwTimeCur 6010, frameRate
		// 59 gives lastFrameRate 59, and frameRate is 1 after the increment.
		if (this.dwTimeCur - this.lastTick >= 1000u)
		{
			this.lastFrameRate = this.frameRate;
			this.frameRate = 0;
			this.lastTick = this.dwTimeCur;
		}
		this.frameRate++;
	}

	public void ResetTransformation()
	{
		this.lastX = 0f;
		this.lastY = 0f;
		this.lastZ = 0f;
		this.startX = 0f;
		this.startY = 0f;
		this.startZ = 0f;
		this.UpOffset = 0f;
	}

	public void TransformCameraUser([MarshalAs(UnmanagedType.U1)] bool lmbDown, [MarshalAs(UnmanagedType.U1)] bool rmbDown, float x, float y)
	{

		// While the left button is up, the start point follows the cursor, so pressing it later
		// adds no jump from earlier movement.
		if (!lmbDown)
		{
			this.startX = x;
			this.startY = y;
		}
		else
		{
			// Each delta is scaled by 0.001 and added on. Example: startX 100, x 150, lastX 0
			// gives lastX 0.05.
			this.lastX = (x - this.startX) * 0.001f + this.lastX;
			this.startX = x;
			// Y is reversed, so moving the cursor up (smaller y) raises lastY.
			this.lastY = (this.startY - y) * 0.001f + this.lastY;
			this.startY = y;
		}

		if (!rmbDown)
		{
			// The right button turns vertical movement into lastZ, using its own anchor so it does
			// not touch the left-button Y tracking.
			this.startZ = y;
		}
		else
		{
			this.lastZ = (y - this.startZ) * 0.001f + this.lastZ;
			this.startZ = y;
		}

	}

	public void SetCamera(float x, float y, float z, float angleX, float angleY, float angleZ)
	{
		this.camX = x;
		this.camY = y;
		this.camZ = z;
		this.camRotX = angleX;
		this.camRotY = angleY;
		this.camRotZ = angleZ;
	}

	public unsafe Rendering()
	{
		this.g_driverType = D3D_DRIVER_TYPE.D3D_DRIVER_TYPE_NULL;
		this.g_featureLevel = D3D_FEATURE_LEVEL.D3D_FEATURE_LEVEL_11_0;
		this.g_pd3dDevice = null;
		this.g_pImmediateContext = null;
		this.g_pSwapChain = null;
		this.g_pRenderTargetView = null;
		this.g_pVertexShader = null;
		this.g_pPixelShader = null;
		this.g_pVertexLayout = null;
		this.g_pVertexBuffer = null;
		this.g_pVertexBuffer2 = null;
		this.g_pIndexBuffer = null;
		this.g_pConstantBuffer = null;
		this.g_pDepthStencil = null;
		this.g_pDepthStencilView = null;
		this.g_pCBNeverChanges = null;
		this.g_pCBChangeOnResize = null;
		this.g_pCBChangesEveryFrame = null;
		this.g_pSamplerLinear = null;
		this.dwTimeStart = 0u;
		this.nFaces = 0;
		this.nPoints = 0;
		this.working = false;
		this.finish = false;
		this.UseTexture = false;
		this.dwTimeCur = 0u;
		this.lastTick = 0u;
		this.lastFrameRate = 0;
		this.frameRate = 0;
		this.timeFloat = 0f;
		this.timeLong = 0;
		this.NumPasses = 1;
		this.lastX = 0f;
		this.lastY = 0f;
		this.lastZ = 0f;
		this.startX = 0f;
		this.startY = 0f;
		this.startZ = 0f;
		this.UpOffset = 0f;
		this.lastKeyTime = 0u;
		this.cnt = 100;
		this.Tilt = 0f;
		this.Zoom = 0f;
		// Radians per degree (pi/180).
		this.DEG = 0.0174532924f;

		// 64 bytes hold sixteen floats, one 4x4 matrix. The memory comes from Module1.@new and is
		// not released in this class.
		this.g_World = (_XMMATRIX*)Module1.@new(64uL);
		this.g_View = (_XMMATRIX*)Module1.@new(64uL);
		this.g_Projection = (_XMMATRIX*)Module1.@new(64uL);
	}

	public SceneManager sceneManager;


	public Entity entity;


	public D3D_DRIVER_TYPE g_driverType;


	public D3D_FEATURE_LEVEL g_featureLevel;


	public unsafe ID3D11Device* g_pd3dDevice;


	public unsafe ID3D11DeviceContext* g_pImmediateContext;


	public unsafe IDXGISwapChain* g_pSwapChain;


	public unsafe ID3D11RenderTargetView* g_pRenderTargetView;


	public unsafe ID3D11VertexShader* g_pVertexShader;


	public unsafe ID3D11PixelShader* g_pPixelShader;


	public unsafe ID3D11InputLayout* g_pVertexLayout;


	public unsafe ID3D11Buffer* g_pVertexBuffer;


	public unsafe ID3D11Buffer* g_pVertexBuffer2;


	public unsafe ID3D11Buffer* g_pIndexBuffer;


	public unsafe ID3D11Buffer* g_pConstantBuffer;


	public unsafe ID3D11Texture2D* g_pDepthStencil;


	public unsafe ID3D11DepthStencilView* g_pDepthStencilView;


	public unsafe ID3D11Buffer* g_pCBNeverChanges;


	public unsafe ID3D11Buffer* g_pCBChangeOnResize;


	public unsafe ID3D11Buffer* g_pCBChangesEveryFrame;


	public unsafe ID3D11SamplerState* g_pSamplerLinear;


	public uint dwTimeStart;


	public int nFaces;


	public int nPoints;


	public bool working;


	public bool finish;


	public bool UseTexture;


	public uint dwTimeCur;


	public uint lastTick;


	public int lastFrameRate;


	public int frameRate;


	public float timeFloat;


	public int timeLong;


	public int NumPasses;


	public unsafe ID3D11ShaderResourceView*[] vTextures;


	public float lastX;


	public float lastY;


	public float lastZ;


	public float startX;


	public float startY;


	public float startZ;


	public float UpOffset;


	public float camX;


	public float camY;


	public float camZ;


	public float camRotX;


	public float camRotY;


	public float camRotZ;


	public uint lastKeyTime;


	public int cnt;


	public float Tilt;


	public float Zoom;


	public uint width;


	public uint height;


	public float DEG;


	public unsafe _XMMATRIX* g_World;


	public unsafe _XMMATRIX* g_View;


	public unsafe _XMMATRIX* g_Projection;
}
