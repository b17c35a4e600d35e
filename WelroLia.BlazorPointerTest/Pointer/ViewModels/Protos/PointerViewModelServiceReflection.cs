// Missing descriptor half of the protobuf code of BlazorPointerTest (110): the file descriptor of
// its two messages (PointerViewModelState, UpdatePropertyValueRequest), built from their fields as
// the message classes in 110 declare them (field numbers and types).
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using Type = global::Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;

namespace Pointer.ViewModels.Protos
{
    public static partial class PointerViewModelServiceReflection
    {
        private static pbr::FileDescriptor descriptor;

        public static pbr::FileDescriptor Descriptor => descriptor;

        static PointerViewModelServiceReflection()
        {
            var state = new pbr::DescriptorProto { Name = "PointerViewModelState" };
            state.Field.Add(Field("show", 1, Type.Bool));
            state.Field.Add(Field("showSpinner", 2, Type.Bool));
            state.Field.Add(Field("clicksToPass", 3, Type.Int32));
            state.Field.Add(Field("is3Btn", 4, Type.Bool));
            state.Field.Add(Field("testTimeoutSec", 5, Type.Int32));
            state.Field.Add(Field("instructions", 6, Type.String));
            state.Field.Add(Field("showCursorTest", 7, Type.Bool));
            state.Field.Add(Field("showConfigSelection", 8, Type.Bool));
            state.Field.Add(Field("showClickInstructions", 9, Type.Bool));
            state.Field.Add(Field("showTimer", 10, Type.Bool));
            state.Field.Add(Field("showBottom", 11, Type.Bool));
            state.Field.Add(Field("timerText", 12, Type.String));
            state.Field.Add(Field("selectedDevice", 13, Type.String));
            state.Field.Add(Field("lastClickCount", 14, Type.Int32));

            var update = new pbr::DescriptorProto { Name = "UpdatePropertyValueRequest" };
            update.Field.Add(Field("propertyName", 1, Type.String));
            var newValue = Field("newValue", 2, Type.Message);
            newValue.TypeName = ".google.protobuf.Any";
            update.Field.Add(newValue);

            var file = new pbr::FileDescriptorProto
            {
                Name = "PointerViewModelService.proto",
                Package = "Pointer.ViewModels.Protos",
                Syntax = "proto3",
            };
            file.Dependency.Add("google/protobuf/any.proto");
            file.MessageType.Add(state);
            file.MessageType.Add(update);

            descriptor = pbr::FileDescriptor.FromGeneratedCode(
                pb::MessageExtensions.ToByteArray(file),
                new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor },
                new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[]
                {
                    new pbr::GeneratedClrTypeInfo(typeof(PointerViewModelState), PointerViewModelState.Parser, new[] { "Show", "ShowSpinner", "ClicksToPass", "Is3Btn", "TestTimeoutSec", "Instructions", "ShowCursorTest", "ShowConfigSelection", "ShowClickInstructions", "ShowTimer", "ShowBottom", "TimerText", "SelectedDevice", "LastClickCount" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(UpdatePropertyValueRequest), UpdatePropertyValueRequest.Parser, new[] { "PropertyName", "NewValue" }, null, null, null, null),
                }));
        }

        private static pbr::FieldDescriptorProto Field(string name, int number, Type type)
        {
            return new pbr::FieldDescriptorProto
            {
                Name = name,
                Number = number,
                Type = type,
                Label = pbr::FieldDescriptorProto.Types.Label.Optional,
                JsonName = name,
            };
        }
    }
}
