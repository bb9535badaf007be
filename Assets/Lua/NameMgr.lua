-- Random player names (PvpTool.RandomNickName): PvpLoginInfo draws a first and a last name from
-- the lists in Resources firstName / lastName.
NameMgr = {}

function NameMgr.RandomName()
    return PvpLoginInfo.firstName .. PvpLoginInfo.lastName
end
