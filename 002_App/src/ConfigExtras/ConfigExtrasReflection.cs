/*
 * Builds and exposes a protobuf file descriptor for the ConfigExtras namespace, so that its
 * message and enum types can be inspected at runtime. The static constructor turns an embedded
 * Base64 text into descriptor bytes. It links those bytes to two descriptors from other namespaces
 * and to the C# types that back each declared enum and message. The read-only Descriptor property
 * then returns that single shared instance.
 */
namespace ConfigExtras {
    public static class ConfigExtrasReflection {

        #region Descriptor
        /// <summary>
        /// Returns the instance built in the static constructor; the runtime runs that constructor
        /// before this getter's first use, so callers never see it unset unless construction threw.
        /// </summary>
        public static Google.Protobuf.Reflection.FileDescriptor Descriptor {
            get { return descriptor; }
        }
        /// <summary>
        /// Written exactly once, by the static constructor, and shared by every caller afterwards.
        /// </summary>
        private static Google.Protobuf.Reflection.FileDescriptor descriptor;
        /// <summary>
        /// Runs once per application domain before the first access to any static member; if
        /// decoding or descriptor building throws, later accesses fail with a
        /// TypeInitializationException instead of returning a partial descriptor.
        /// </summary>
        static ConfigExtrasReflection() {
            // Joins the chunks back into one Base64 text before decoding it; splitting only keeps
            // the literal lines short, and any change to a chunk alters the resulting descriptor
            // bytes.
            byte[] a = System.Convert.FromBase64String(string.Concat(
                new string[]{    "ChNjb25maWdfZXh0cmFzLnByb3RvEg1jb25maWdfZXh0cmFzGhxjb25maWdf", 
            "YXR0cmlidXRlX3R5cGVzLnByb3RvGhVjb25maWdfdWlfdHlwZXMucHJvdG8i", 
            "+wMKBUV4dHJhEjIKCm9iamVjdE5hbWUYASABKA4yHi5jb25maWdfZXh0cmFz", 
            "LkV4dHJhT2JqZWN0TmFtZRIQCghkdXJhdGlvbhgCIAEoAhIQCghjb29sZG93", 
            "bhgDIAEoAhIsCgRkYXRhGAQgAygLMh4uY29uZmlnX2V4dHJhcy5FeHRyYS5E", 
            "YXRhRW50cnkSJgoEdHlwZRgFIAEoDjIYLmNvbmZpZ19leHRyYXMuRXh0cmFU", 
            "eXBlEhUKDWlzUmVzdGFydGFibGUYBiABKAgSLgoHdWlfZGF0YRgHIAEoCzId", 
            "LmNvbmZpZ191aV90eXBlcy5Db21tb25VaURhdGESNgoJb3ZlcnJpZGVzGAgg", 
            "AygLMiMuY29uZmlnX2V4dHJhcy5FeHRyYS5PdmVycmlkZXNFbnRyeRI8Cgph", 
            "dHRyaWJ1dGVzGAkgAygOMiguY29uZmlnX2F0dHJpYnV0ZV90eXBlcy5BdHRy", 
            "aWJ1dGVTdWJUeXBlGisKCURhdGFFbnRyeRILCgNrZXkYASABKAkSDQoFdmFs", 
            "dWUYAiABKAI6AjgBGloKDk92ZXJyaWRlc0VudHJ5EgsKA2tleRgBIAEoCRI3", 
            "CgV2YWx1ZRgCIAEoDjIoLmNvbmZpZ19hdHRyaWJ1dGVfdHlwZXMuQXR0cmli", 
            "dXRlU3ViVHlwZToCOAEijAEKDENvbmZpZ0V4dHJhcxI3CgZleHRyYXMYASAD", 
            "KAsyJy5jb25maWdfZXh0cmFzLkNvbmZpZ0V4dHJhcy5FeHRyYXNFbnRyeRpD", 
            "CgtFeHRyYXNFbnRyeRILCgNrZXkYASABKA0SIwoFdmFsdWUYAiABKAsyFC5j", 
            "b25maWdfZXh0cmFzLkV4dHJhOgI4ASo9CglFeHRyYVR5cGUSCwoHUEFTU0lW", 
            "RRAAEgoKBkFDVElWRRABEgwKCElOVEVSTkFMEAISCQoFREVCVUYQAypACgpW", 
            "b3J0ZXhUeXBlEg0KCVZPUlRFWF9JThAAEg4KClZPUlRFWF9PVVQQARITCg9W", 
            "T1JURVhfVEVMRVBPUlQQAirmCQoPRXh0cmFPYmplY3ROYW1lEgkKBXNwbGl0", 
            "EAASDAoId2luZHdhbGsQARIZChVjb25zdW1hYmxlU3RvcERlZmxhdGUQAhII", 
            "CgRmaXJlEAMSDgoKZmlyZVNwbGFzaBAEEg4KCmZpcmVQb2lzb24QBRIPCgth", 
            "Y2NlbGVyYXRvchAGEhoKFmludnVsbmVyYWJpbGl0eURlZmF1bHQQBxITCg9p", 
            "bnZ1bG5lcmFiaWxpdHkQCBIKCgZwb3J0YWwQCRIMCghwb2lzb25lZBAKEhsK", 
            "F3NwbGl0QnlFYXRTcGVlZFNsb3dkb3duEAsSEQoNZWxlY3RyaWNGaWVsZBAM", 
            "EgwKCGRyb3BNYXNzEA0SCQoFbWluZXIQDhIPCgttYWduZXRGaWVsZBAPEg0K", 
            "CWpvaW5CbG9icxAQEgwKCHdlYWtuZXNzEBESCAoEd2FsbBASEhkKFWNvbnN1", 
            "bWFibGVMYXNlckJ1YmJsZRATEgkKBXRob3JuEBQSCQoFc2hvY2sQFRINCgly", 
            "ZXNlcnZlZDEQFhINCglyZXNlcnZlZDIQFxIRCg1jcnVpc2luZ1NwZWVkEBgS", 
            "FQoRYm9udXNQbGFua3RvblNvYWsQGRIRCg1ib251c01hc3NTb2FrEBoSEwoP", 
            "Ym9udXNTcGVlZEJvb3N0EBsSEwoPYm9udXNTY29yZUJvb3N0EBwSCAoEamVy", 
            "axAdEhYKEmZpcmVEaXNvcmllbnRhdGlvbhAeEhIKDmRpc29yaWVudGF0aW9u", 
            "EB8SGwoXY29uc3VtYWJsZUtpbmV0aWNCdWJibGUQIBINCgljaGFtZWxlb24Q", 
            "IRITCg9ob3Jpem9udGFsU3BlZWQQIhIjCh9jb25zdW1hYmxlUGVybWFuZW50", 
            "QWNjZWxlcmF0aW9uECMSEQoNdmVydGljYWxTcGVlZBAkEhAKDG1hZ25ldFNl", 
            "Y3RvchAlEggKBHJhZ2UQJhILCgdiZXJzZXJrECcSGgoWaW52dWxuZXJhYmls", 
            "aXR5QmVyc2VyaxAoEgwKCGhlZGdlaG9nECkSCAoEd2F2ZRAqEgoKBnZvcnRl", 
            "eBArEg0KCXZvcnRleE91dBAsEg4KCnNwbGl0QnlFYXQQLRIVChFibG9ic0V2", 
            "YWRlUGFzc2l2ZRAuEhQKEGJsb2JzRXZhZGVBY3RpdmUQLxIPCgtyYWdlUGFz", 
            "c2l2ZRAwEhkKFWxpZ2h0bmluZ1NwbGl0UGFzc2l2ZRAxEhkKFWNvbnN1bWFi", 
            "bGVSZXN0b3JlTWFzcxAyEhgKFGNvbnN1bWFibGVTY29yZUJvb3N0EDMSEgoO", 
            "dGVsZXBvcnRWb3J0ZXgQNBIPCgtwbGFzbWFCdXJzdBA1Eh4KGmNvbnN1bWFi", 
            "bGVNYXNzRnJvbVBsYW5rdG9uEDYSGQoVY29uc3VtYWJsZVNpbHZlckJvb3N0", 
            "EDcSDwoLc3BsaXRCeVRhaWwQOBIcChhzcGxpdEJ5VGFpbFNwZWVkU2xvd2Rv", 
            "d24QORISCg5rbm9ja01hc3NGaWVsZBA6EhsKF2ludnVsbmVyYWJpbGl0eUZy", 
            "ZWV6aW5nEDsSGQoVc3BlZWRVcEJ5U3BsaXRQYXNzaXZlEDwSEQoNZmFzdEpv", 
            "aW5CbG9icxA9EiMKH2NvbnN1bWFibGVJbmNyZWFzZUJvbnVzRHVyYXRpb24Q", 
            "PhIKCgZudW1iZXIQP0IPqgIMQ29uZmlnRXh0cmFzYgZwcm90bzM="}));
            // Reading the two dependency Descriptor properties forces their static constructors to
            // run first, so imported types resolve while this descriptor is built. The enum types
            // and the property-name arrays (nine for Extra, one for ConfigExtras) are paired by
            // position with declarations in the serialized bytes, so reordering them would bind
            // accessors to the wrong fields. The nested-type arrays of sizes two and one contain
            // only null entries.
            descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode(a,
                new Google.Protobuf.Reflection.FileDescriptor[] { ConfigAttributeTypes.ConfigAttributeTypesReflection.Descriptor, ConfigUiTypes.ConfigUiTypesReflection.Descriptor
                }, new Google.Protobuf.Reflection.GeneratedClrTypeInfo(new System.Type[] { typeof(ExtraType), typeof(VortexType), typeof(ExtraObjectName) }, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] { new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(Extra), Extra.Parser, new[]{ "ObjectName", "Duration", "Cooldown", "Data", "Type", "IsRestartable", "UiData", "Overrides", "Attributes" }, null, null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[2] ), new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(ConfigExtras), ConfigExtras.Parser, new[]{ "Extras" }, null, null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[1] )}));
        }
        #endregion
    }
}
