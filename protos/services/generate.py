#!/usr/bin/env python3
# Regenerates the micro-service (003_BelteDex) protobuf classes from the .proto files here with protoc
# from Google.Protobuf.Tools 3.36.2 (restore the package, chmod +x its protoc; pass its path as argv[1]).
# Each namespace folder is one protoc import root; the validator stand-in is found from this folder.
# Where the tree already has a file's *Reflection class or some of its messages, only the missing
# classes are taken from protoc's output, so each class exists once and hooks into the tree's
# Reflection by index (the .proto keeps the descriptor's message order).
import os, re, subprocess, sys, tempfile

HERE = os.path.dirname(os.path.abspath(__file__))
SRC = os.path.join(HERE, '..', '..', '003_BelteDex', 'src')
ALL = None
# (import root, proto, 003 file to write, classes to take: ALL or a list)
JOBS = [
    ('.', 'github.com/mwitkow/go-proto-validators/validator.proto', '../../stubs/Plugins/Validator/Validator.cs', ALL),
    ('ZalvoNix', 'config_reward.proto', 'ZalvoNix/ConfigRewardItems.cs', ['Eqs', 'Consumable', 'Unit', 'Skill', 'Ads']),
    ('ZalvoNix', 'config_shop.proto', 'ZalvoNix/ConfigShopReflection.cs', ['ConfigShopReflection']),
    ('TelteVio', 'reward.proto', 'TelteVio/Reward.cs',
     ['Gold', 'Silver', 'Token', 'Chest', 'Eqs', 'Consumable', 'Unit', 'Reward', 'RewardList']),
    ('TelteVio', 'inventory.proto', 'TelteVio/InventoryReflection.cs',
     ['InventoryReflection', 'EquipmentEntry', 'ConsumableEntry', 'SkillEntry']),
    ('TelteVio', 'settings.proto', 'TelteVio/Settings.cs', ALL),
    ('TelteVio', 'ads.proto', 'TelteVio/Ads.cs', ALL),
    ('TelteVio', 'chests.proto', 'TelteVio/Chests.cs', ALL),
    ('TelteVio', 'battle_results.proto', 'TelteVio/BattleResults.cs', ALL),
    ('RenteRa', 'geoip.proto', 'RenteRa/Geoip.cs', ['GetGeoDataByIPRequest', 'GetGeoDataByIPResponse']),
    ('MSProfiles', 'profiles.proto', 'MSProfiles/Profiles.cs', 'messages-except:OnWatchingEndedRequest,GetProfileResponse'),
    ('MSAuth', 'auth.proto', 'MSAuth/Auth.cs', ALL),
    ('MSConfig', 'config.proto', 'MSConfig/Config.cs', ALL),
    ('MSInvites', 'invites.proto', 'MSInvites/Invites.cs', ALL),
    ('MSNotifications', 'notifications.proto', 'MSNotifications/Notifications.cs', ALL),
]
# TelteVio/stats.proto is not written out: its descriptor bytes replace the damaged ones in
# 003_BelteDex/src/TelteVio/Stats.cs (print them with: generate.py PROTOC stats).


def split(text):
    """Returns (head, [(name, block)], tail) of one protoc C# file with one namespace."""
    lines = text.split('\n')
    start = next(i for i, l in enumerate(lines) if l.startswith('namespace ')) + 2
    end = max(i for i, l in enumerate(lines) if l == '}')
    blocks, cur = [], []
    for l in lines[start:end]:
        cur.append(l)
        m = re.match(r'  public (?:static |sealed )*partial class (\w+)', l)
        if m:
            name = m.group(1)
        if l == '  }':
            body = [x for x in cur if x not in ('  #region Messages', '  #endregion')]
            while body and not body[0].strip():
                body.pop(0)
            blocks.append((name, '\n'.join(body)))
            cur = []
    return '\n'.join(lines[:start]), blocks, '\n'.join(lines[end:])


def main():
    protoc = sys.argv[1]
    if len(sys.argv) > 2 and sys.argv[2] == 'stats':
        with tempfile.TemporaryDirectory() as out:
            subprocess.check_call([protoc, '-I', os.path.join(HERE, 'TelteVio'), '--csharp_out=' + out, 'stats.proto'])
            print(re.search(r'FromBase64String\(.*?\)\);', open(os.path.join(out, 'Stats.cs')).read(), re.S).group(0))
        return
    for root, proto, dest, take in JOBS:
        with tempfile.TemporaryDirectory() as out:
            subprocess.check_call([protoc, '-I', os.path.join(HERE, root), '-I', HERE, '--csharp_out=' + out, proto],
                                  cwd=HERE)
            text = open(os.path.join(out, os.listdir(out)[0])).read()
        if take is not ALL:
            head, blocks, tail = split(text)
            if isinstance(take, str):
                skip = take.split(':')[1].split(',')
                blocks = [b for b in blocks if not b[0].endswith('Reflection') and b[0] not in skip]
            else:
                blocks = [b for b in blocks if b[0] in take]
            head = head.replace('// </auto-generated>', '// </auto-generated>\n// Only the classes the tree lacks, taken from protoc\'s output by protos/services/generate.py.', 1)
            text = head + '\n' + '\n\n'.join(b for _, b in blocks) + '\n\n' + tail
        if proto.endswith('validator.proto'):
            text = ('// Stand-in for the C# code of the outside go-proto-validators schema (not that library): only\n'
                    '// its file descriptor, which the micro-service descriptors name as a dependency.\n') + text
        path = os.path.join(SRC, dest)
        os.makedirs(os.path.dirname(path), exist_ok=True)
        with open(path, 'w') as f:
            f.write(text)
        print('wrote', os.path.relpath(path, os.path.join(HERE, '..', '..')))


if __name__ == '__main__':
    main()
