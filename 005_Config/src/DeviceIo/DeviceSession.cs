namespace DeviceIo {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Threading;

    using CommandQueue;
    using DeviceAccess;
    using HidDeviceInterop;
    using Config;

    internal class DeviceSession {

        private List<DeviceChannel> channels;

        public long FindRecords(uint vendorId, uint productId, out long[] deviceIds) {
            string devicePath = string.Empty;
            string filter = string.Format(IntegrityGuard.GetString(104), vendorId, productId);

            Guid hidGuid = NativeMethods.GetHidGuid();
            // open all present devices of this guid (DIGCF_PRESENT | DIGCF_DEVICEINTERFACE)
            IntPtr deviceInfoSet = NativeMethods.SetupDiGetClassDevs(ref hidGuid, null, IntPtr.Zero, 18u);

            try {
                // remove all the existing hid devices in the list
                ClearRecords();
                channels.Clear();
                // loop through the hid devices and keep those whose path matches
                NativeMethods.DeviceInterfaceData interfaceData = new NativeMethods.DeviceInterfaceData();
                interfaceData.CbSize = Marshal.SizeOf(interfaceData);

                int index = 0;
                long nextId = Environment.TickCount;
                while (NativeMethods.SetupDiEnumDeviceInterfaces(deviceInfoSet, 0, ref hidGuid, (uint)index, ref interfaceData)) {
                    devicePath = GetDevicePath(deviceInfoSet, ref interfaceData);
                    if (devicePath.IndexOf(filter) >= 0) {
                        DeviceChannel channel = new DeviceChannel(devicePath, nextId++);
                        channels.Add(channel);
                    }
                    index++;
                }
            } catch (Exception ex) {
                throw new ApplicationException(IntegrityGuard.GetString(150) + Marshal.GetLastWin32Error(), ex);
            } finally {
                NativeMethods.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
            deviceIds = null;
            if (channels.Count > 0) {
                deviceIds = new long[channels.Count];
                int position = 0;
                foreach (DeviceChannel record in channels) {
                    deviceIds[position++] = record.DeviceId;
                }
            }
            return channels.Count;
        }

        public void RemoveRecord(long deviceId) {
            DeviceChannel channel = FindChannel(deviceId);
            if (null == channel) {
                return;
            }
            channel.Close();
            channels.Remove(channel);
        }

        public long ClearRecords() {
            foreach (DeviceChannel channel in channels) {
                channel.Close();
            }
            channels.Clear();
            return 0;
        }

        public long ExchangeData(long deviceId, byte[] request, ref byte[] response, int delay) {
            DeviceChannel channel = FindChannel(deviceId);

            if (null == channel) {
                CommandQueueStore.Log(LogCode.DeviceNotFound);
                return 1;
            }
            if (0 != channel.SendData(request)) {
                CommandQueueStore.Log(LogCode.SendFailed);
                return 1;
            }

            if (delay > 0) {
                // wait some time for target react write action
                Thread.Sleep(delay);
            }

            if (0 != channel.ReceiveData(ref response)) {
                CommandQueueStore.Log(LogCode.ReceiveFailed);
                return 2;
            }

            CommandQueueStore.Log(LogCode.Success);
            return 0;
        }

        public long SendData(long deviceId, byte[] buffer, byte[] response, int timeout) {
            DeviceChannel channel = FindChannel(deviceId);

            if (null == channel) {
                // Device not found, Please check !
                CommandQueueStore.Log(LogCode.DeviceNotFound);
                return 1;
            }

            if (0 != channel.WriteBuffer(buffer, timeout)) {
                CommandQueueStore.Log(LogCode.WriteBufferFailed);
                return 2;
            }

            if (0 != channel.ExecuteCommand(response, timeout)) {
                CommandQueueStore.Log(LogCode.ExecuteCommandFailed);
                return 3;
            }

            CommandQueueStore.Log(LogCode.Success);
            return 0;
        }

        public long SetParameters(long deviceId, int features, int sectorCount, int command, int lbaLow) {
            DeviceChannel channel = FindChannel(deviceId);

            if (null == channel) {
                // Device not found, Please check !
                return 1;
            }
            channel.SetRegisters(features, sectorCount, command, lbaLow);
            return 0;
        }

        public long GetParameters(long deviceId, ref int features, ref int sectorCount, ref int command, ref int lbaLow) {
            DeviceChannel channel = FindChannel(deviceId);

            if (null == channel) {
                // Device not found, Please check !
                return 1;
            }

            channel.GetRegisters(ref features, ref sectorCount, ref command, ref lbaLow);
            return 0;
        }

        public long SetPayload(long deviceId, byte[] payload) {
            DeviceChannel channel = FindChannel(deviceId);

            if (null == channel) {
                // Device not found, Please check !
                return 1;
            }
            channel.SetCommandBlock(payload);
            return 0;
        }

        public byte[] GetPayload(long deviceId) {
            DeviceChannel channel = FindChannel(deviceId);
            if (null == channel) {
                // Device not found, Please check !
                return null;
            }
            return channel.CommandBlock;
        }

        public long SetAccessMode(long deviceId, AccessMode mode) {
            DeviceChannel channel = FindChannel(deviceId);

            if (null == channel) {
                // Device not found, Please check !
                return 1;
            }
            channel.Status = mode;
            return 0;
        }

        public long ValidateAccessMode(long deviceId, AccessMode mode) {
            DeviceChannel channel = FindChannel(deviceId);

            if (null == channel) {
                // Device not found, Please check !
                return 1;
            }

            if (mode > channel.Status) {
                return 2;
            }
            return 0;
        }

        private string GetDevicePath(IntPtr deviceInfoSet, ref NativeMethods.DeviceInterfaceData interfaceData) {
            // 4 bytes size
            uint requiredSize = 0;
            if (!NativeMethods.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, IntPtr.Zero, 0, ref requiredSize, IntPtr.Zero)) {
                NativeMethods.DeviceInterfaceDetail detail = new NativeMethods.DeviceInterfaceDetail();
                if (IntPtr.Size == 8) {
                    detail.CbSize = 8;
                } else {
                    detail.CbSize = 5;
                }

                if (NativeMethods.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, ref detail, requiredSize, ref requiredSize, IntPtr.Zero)) {
                    return detail.DevicePath;
                }
            }
            return null;
        }

        private DeviceChannel FindChannel(long deviceId) {
            if (0 == deviceId) {
                return null;
            }

            foreach (DeviceChannel channel in channels) {
                if (channel.DeviceId == deviceId) {
                    return channel;
                }
            }
            return null;
        }

        public DeviceSession() {
            channels = new List<DeviceChannel>();
        }
    }
}
