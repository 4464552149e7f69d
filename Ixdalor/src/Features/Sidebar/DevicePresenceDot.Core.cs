/*
 * The four states a sidebar device presence dot can show.
 */
using Ixdalor.Features.Sidebar;

namespace Ixdalor.Features.Sidebar;

public enum DevicePresenceDot { Direct, Relay, Unreachable, Pending }
