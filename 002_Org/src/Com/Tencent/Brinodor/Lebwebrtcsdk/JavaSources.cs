namespace Com.Tencent.Brinodor.Lebwebrtcsdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']"
	[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents", "", "Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker")]
	public interface ILEBWebRTCEvents : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventConnectFailed' and count(parameter)=1 and parameter[1][@type='com.tencent.brinodor.lebwebrtcsdk.LEBWebRTCEvents.ConnectionState']]"
		[global::Android.Runtime.RegisterAttribute ("onEventConnectFailed", "(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents$ConnectionState;)V", "GetOnEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_Handler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventConnectFailed (global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCEventsConnectionState p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventConnected' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("onEventConnected", "()V", "GetOnEventConnectedHandler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventConnected ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventDisconnect' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("onEventDisconnect", "()V", "GetOnEventDisconnectHandler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventDisconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventFirstFrameRendered' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("onEventFirstFrameRendered", "()V", "GetOnEventFirstFrameRenderedHandler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventFirstFrameRendered ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventFirstPacketReceived' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("onEventFirstPacketReceived", "(I)V", "GetOnEventFirstPacketReceived_IHandler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventFirstPacketReceived (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventOfferCreated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("onEventOfferCreated", "(Ljava/lang/String;)V", "GetOnEventOfferCreated_Ljava_lang_String_Handler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventOfferCreated (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventResolutionChanged' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("onEventResolutionChanged", "(II)V", "GetOnEventResolutionChanged_IIHandler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventResolutionChanged (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/interface[@name='LEBWebRTCEvents']/method[@name='onEventStatsReport' and count(parameter)=1 and parameter[1][@type='com.tencent.brinodor.lebwebrtcsdk.LEBWebRTCStatsReport']]"
		[global::Android.Runtime.RegisterAttribute ("onEventStatsReport", "(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport;)V", "GetOnEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_Handler:Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEventsInvoker, LibWebRTC.Binding.Android")]
		void OnEventStatsReport (global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport p0);
	}
}

namespace Org.Webrtc {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='AudioDecoderFactoryFactory']"
	[global::Android.Runtime.Register ("org/webrtc/AudioDecoderFactoryFactory", "", "Org.Webrtc.IAudioDecoderFactoryFactoryInvoker")]
	public interface IAudioDecoderFactoryFactory : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='AudioDecoderFactoryFactory']/method[@name='createNativeAudioDecoderFactory' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("createNativeAudioDecoderFactory", "()J", "GetCreateNativeAudioDecoderFactoryHandler:Org.Webrtc.IAudioDecoderFactoryFactoryInvoker, LibWebRTC.Binding.Android")]
		long CreateNativeAudioDecoderFactory ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='AudioEncoderFactoryFactory']"
	[global::Android.Runtime.Register ("org/webrtc/AudioEncoderFactoryFactory", "", "Org.Webrtc.IAudioEncoderFactoryFactoryInvoker")]
	public interface IAudioEncoderFactoryFactory : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='AudioEncoderFactoryFactory']/method[@name='createNativeAudioEncoderFactory' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("createNativeAudioEncoderFactory", "()J", "GetCreateNativeAudioEncoderFactoryHandler:Org.Webrtc.IAudioEncoderFactoryFactoryInvoker, LibWebRTC.Binding.Android")]
		long CreateNativeAudioEncoderFactory ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='AudioProcessingFactory']"
	[global::Android.Runtime.Register ("org/webrtc/AudioProcessingFactory", "", "Org.Webrtc.IAudioProcessingFactoryInvoker")]
	public interface IAudioProcessingFactory : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='AudioProcessingFactory']/method[@name='createNative' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("createNative", "()J", "GetCreateNativeHandler:Org.Webrtc.IAudioProcessingFactoryInvoker, LibWebRTC.Binding.Android")]
		long CreateNative ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='CalledByNative']"
	[global::Android.Runtime.Register ("org/webrtc/CalledByNative", "", "Org.Webrtc.ICalledByNativeInvoker")]
	public interface ICalledByNative : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='CalledByNative']/method[@name='value' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Webrtc.ICalledByNativeInvoker, LibWebRTC.Binding.Android")]
		string Value ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='CalledByNativeUnchecked']"
	[global::Android.Runtime.Register ("org/webrtc/CalledByNativeUnchecked", "", "Org.Webrtc.ICalledByNativeUncheckedInvoker")]
	public interface ICalledByNativeUnchecked : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='CalledByNativeUnchecked']/method[@name='value' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Webrtc.ICalledByNativeUncheckedInvoker, LibWebRTC.Binding.Android")]
		string Value ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='CameraVideoCapturer']"
	[global::Android.Runtime.Register ("org/webrtc/CameraVideoCapturer", "", "Org.Webrtc.ICameraVideoCapturerInvoker")]
	public interface ICameraVideoCapturer : global::Org.Webrtc.IVideoCapturer {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='CameraVideoCapturer']/method[@name='switchCamera' and count(parameter)=1 and parameter[1][@type='org.webrtc.CameraVideoCapturer.CameraSwitchHandler']]"
		[global::Android.Runtime.RegisterAttribute ("switchCamera", "(Lorg/webrtc/CameraVideoCapturer$CameraSwitchHandler;)V", "GetSwitchCamera_Lorg_webrtc_CameraVideoCapturer_CameraSwitchHandler_Handler:Org.Webrtc.ICameraVideoCapturerInvoker, LibWebRTC.Binding.Android")]
		void SwitchCamera (global::Org.Webrtc.ICameraVideoCapturerCameraSwitchHandler p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='CameraVideoCapturer.CameraSwitchHandler']"
	[global::Android.Runtime.Register ("org/webrtc/CameraVideoCapturer$CameraSwitchHandler", "", "Org.Webrtc.ICameraVideoCapturerCameraSwitchHandlerInvoker")]
	public interface ICameraVideoCapturerCameraSwitchHandler : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='CameraVideoCapturer.CameraSwitchHandler']/method[@name='onCameraSwitchDone' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("onCameraSwitchDone", "(Z)V", "GetOnCameraSwitchDone_ZHandler:Org.Webrtc.ICameraVideoCapturerCameraSwitchHandlerInvoker, LibWebRTC.Binding.Android")]
		void OnCameraSwitchDone (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.webrtc']/interface[@name='CameraVideoCapturer.CameraSwitchHandler']/method[@name='onCameraSwitchError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("onCameraSwitchError", "(Ljava/lang/String;)V", "GetOnCameraSwitchError_Ljava_lang_String_Handler:Org.Webrtc.ICameraVideoCapturerCameraSwitchHandlerInvoker, LibWebRTC.Binding.Android")]
		void OnCameraSwitchError (string p0);
	}
}
